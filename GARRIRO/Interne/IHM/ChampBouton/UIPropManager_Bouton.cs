/*
 * Maps reads and writes of button properties onto whichever control the constructor received, a
 * UIBouton or a UIBoutonGraphique, and leaves the other reference null. Both kinds support the
 * caption. The background image, picto and their state counts apply only to the graphical button,
 * and for a plain button they are accepted but do nothing. Visibility goes to the base class for
 * the graphical button, while a plain button always reports visible. All other properties, and the
 * state-change hook, pass through to UIPropManager_Police.
 */
using System.Windows.Media.Imaging;
using GARRIRO.Interne.IHM.ChampBouton;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.ChampBouton
{
    internal class UIPropManager_Bouton : UIPropManager_Police
    {
        public UIPropManager_Bouton(UIBouton uiBouton)
            :base(uiBouton)
        {
            m_UIBouton = uiBouton;
            m_UIBoutonGraphique = null;
        }

        public UIPropManager_Bouton(UIBoutonGraphique uiBouton)
            :base(uiBouton)
        {
            m_UIBouton = null;
            m_UIBoutonGraphique = uiBouton;
        }

        //---------------------------------------
        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
        {
            // Because of this default, a graphical-only property read on a plain button returns
            // true with a null value.
            outValue = null;

            switch (eProp)
            {
                // The caption is read from whichever control holds it, which depends on
                // which constructor was used.
                case WDObjet.EPROPRIETE.PropLibelle:
                {
                    if (m_UIBouton != null)
                    {
                        outValue = new WDChaine(m_UIBouton.BoutonCtrl.Libelle);
                    }
                    else if (m_UIBoutonGraphique != null)
                    {
                        outValue = new WDChaine(m_UIBoutonGraphique.Libelle);
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImageFond:
                    {
                        if (m_UIBoutonGraphique != null && m_UIBoutonGraphique.ImageFond.BitmapSource != null)
                        {
                            // This returns a clone of the WDObjet stored by the
                            // UIImageCtrlEx.BitmapSource setter, meaning the assigned buffer or
                            // path value rather than the decoded bitmap.
                            outValue = m_UIBoutonGraphique.ImageFond.BitmapSource.Clone();
                        }
                        return true;
                    }
                case WDObjet.EPROPRIETE.PropImageFondEtat:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        // UIImageCtrlEx starts this count at 1.
                        outValue = new WDEntier(m_UIBoutonGraphique.ImageFond.nNbEtats);
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImage:
                {
                    if (m_UIBoutonGraphique != null && m_UIBoutonGraphique.Picto.BitmapSource != null)
                    {
                        outValue = m_UIBoutonGraphique.Picto.BitmapSource.Clone();
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImageEtat:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        outValue = new WDEntier(m_UIBoutonGraphique.Picto.nNbEtats);
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropVisible:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        return base._vbTryGetPropriete(eProp, out outValue);
                    }
                    // A plain button always reports visible here, and writes to this property are
                    // ignored further down.
                    outValue = new WDBooleen(true);
                    return true;
                }

                default:
                    return base._vbTryGetPropriete(eProp, out outValue);
            }
        }

        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropLibelle:
                {
                    if (m_UIBouton != null)
                    {
                        // Both kinds of button store the caption after it goes through
                        // UtilChaine.s_FormatePropLibelle.
                        m_UIBouton.BoutonCtrl.Libelle = UtilChaine.s_FormatePropLibelle(newValue.GetString());
                    }
                    else if (m_UIBoutonGraphique != null)
                    {
                        m_UIBoutonGraphique.Libelle = UtilChaine.s_FormatePropLibelle(newValue.GetString());
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImageFond:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        // Assigning this starts the load in UIImageCtrlEx, where newValue may be a
                        // binary buffer or a resource or disk path.
                        m_UIBoutonGraphique.ImageFond.BitmapSource = newValue;
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImageFondEtat:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        // The setter in UIImageCtrlEx redraws only when the count actually
                        // changes.
                        m_UIBoutonGraphique.ImageFond.nNbEtats = newValue.GetInt();
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImage:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        m_UIBoutonGraphique.Picto.BitmapSource = newValue;
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropImageEtat:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        m_UIBoutonGraphique.Picto.nNbEtats = newValue.GetInt();
                    }
                    return true;
                }
                case WDObjet.EPROPRIETE.PropVisible:
                {
                    if (m_UIBoutonGraphique != null)
                    {
                        return base._vbTrySetPropriete(eProp, newValue);
                    }
                    // The write is ignored for a plain button but still reported as handled, so
                    // the base class never sees it.
                    return true;
                }
                default:
                    return base._vbTrySetPropriete(eProp, newValue);
            }
        }

        protected override void _vOnChangeEtat()
        {
            // The base class runs first. Then the resulting Etat is copied to a plain button's
            // inner control, and a graphical button gets nothing extra here.
            base._vOnChangeEtat();
            if (m_UIBouton != null)
            {
                m_UIBouton.BoutonCtrl.Etat = Etat;
            }
        }

        //---------------------------
        private UIBouton m_UIBouton;
        private UIBoutonGraphique m_UIBoutonGraphique;
    }
}
