/*
 * Serves the properties of an entry field by reading and writing its UIClientSaisie and that
 * object's CtrlSaisie text control, and passes every property it does not handle to the font-level
 * base manager. Reading the value first turns the internal value into the configured return
 * format, which applies only to date and time entries. The result then goes through the input mask
 * when one is set. Font changes are applied by the base before the field size is recomputed.
 * Horizontal alignment is exchanged as integer codes, and the automatic colours come from the
 * text-box system brushes.
 */
using System;
using System.Windows.Media;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.MasqueSaisie;
using GARRIRO.Interne.Util.Couleur;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampSaisie;
using System.Windows.Controls;
using DateTimeUtils = GARRIRO.Interne.Util.UtilDateHeure.UtilDateHeure;

namespace GARRIRO.Interne.IHM.ChampSaisie
{
    class UIPropManager_Saisie : UIPropManager_Police
    {
        /// <summary>
        /// The same client object is handed to the base constructor, so this manager and the base
        /// act on one control.
        /// </summary>
        private UIClientSaisie m_UISaisie;

        public UIPropManager_Saisie(UIClientSaisie uiSaisie)
            : base(uiSaisie)
        {
            m_UISaisie = uiSaisie;
        }

        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropValeur: // P_VALEUR
                    // With a mask, the formatted string is turned into the mask's own value
                    // object; without one, it is returned as a plain string.
                    if (m_UISaisie.MasqueSaisie != null)
                    {
                        string sValeur = __sGetValeurRetour();
                        outValue = m_UISaisie.MasqueSaisie.vGetValeurObjet(sValeur);
                    }
                    else
                        outValue = new WDChaine(__sGetValeurRetour());
                    return true;

                case WDObjet.EPROPRIETE.PropCouleurFond: // P_COULFOND
                    // The background must be a SolidColorBrush here, because its Color is
                    // converted to an integer RGB value.
                    outValue = new WDEntier((int)UtilCouleur.s_Color2RGB(((SolidColorBrush)m_UISaisie.CtrlSaisie.Background).Color));
                    return true;

                case WDObjet.EPROPRIETE.PropMasqueSaisie: // P_MASQUESAISIE
                    outValue = m_UISaisie.ValeurMasqueSaisie.Clone();
                    return true;

                case WDObjet.EPROPRIETE.PropValeurAffichee: // P_CONTROLE
                    outValue = new WDChaine(m_UISaisie.ValeurAffichée);
                    return true;

                case WDObjet.EPROPRIETE.PropMultiligne: // P_GERE_ENTREE
                    outValue = new WDBooleen(m_UISaisie.CtrlSaisie.AcceptsReturn);
                    return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }

        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropValeur: // P_VALEUR
                    // The value is stored as a string before OnChangePropValeur runs, so the
                    // notification sees the new value.
                    m_UISaisie.ValeurInterne = newValue.GetString();
                    m_UISaisie.OnChangePropValeur();
                    return true;

                case WDObjet.EPROPRIETE.PropPoliceNom: // P_POLICE
                case WDObjet.EPROPRIETE.PropPoliceTaille: // P_POLICETAILLE
                    // The base applies the font first; the entry field is resized only if that
                    // succeeds, otherwise false is returned and nothing is resized.
                    if (base._vbTrySetPropriete(eProp, newValue))
                    {
                        m_UISaisie.OnChangeTailleChampSaisie();
                        return true;
                    }
                    return false;

                case WDObjet.EPROPRIETE.PropCouleurFond: // P_COULFOND
                    // The integer colour identifier is cast to UInt32 before it is turned into a
                    // brush.
                    m_UISaisie.CtrlSaisie.Background = _GetBrushFromID((UInt32)newValue.GetInt(), eProp);
                    return true;

                case WDObjet.EPROPRIETE.PropMasqueSaisie: // P_MASQUESAISIE
                    m_UISaisie.ValeurMasqueSaisie = newValue.Clone();
                    return true;

                case WDObjet.EPROPRIETE.PropMultiligne: // P_GERE_ENTREE
                    m_UISaisie.CtrlSaisie.AcceptsReturn = newValue.GetBool();
                    return true;
            }
            return base._vbTrySetPropriete(eProp, newValue);
        }

        protected override void _vOnChangeEtat()
        {
            base._vOnChangeEtat();

            // Pointer input is disabled in every state except Actif; key presses are filtered by
            // the same state in UIZoneSaisie.OnKeyDown.
            m_UISaisie.CtrlSaisie.IsHitTestVisible = (Etat == Constantes.ChampEtat.Actif);
        }

        /// <summary>
        /// Left gives 0, Center gives 1, Right gives 2 and Justify gives 3; any other alignment
        /// gives -1.
        /// </summary>
        protected override int _vnGetCadrageHorizontal()
        {
            switch (m_UISaisie.CtrlSaisie.TextAlignment)
            {
                case System.Windows.TextAlignment.Left:
                    return 0;
                case System.Windows.TextAlignment.Right:
                    return 2;
                case System.Windows.TextAlignment.Center:
                    return 1;
                case System.Windows.TextAlignment.Justify:
                    return 3;
            }
            return -1;
        }

        /// <summary>
        /// This is the inverse of _vnGetCadrageHorizontal: codes 0 to 3 set Left, Center, Right or
        /// Justify, and any other code raises a fatal invalid-value error naming the horizontal
        /// alignment.
        /// </summary>
        protected override void _vSetCadrageHorizontal(int nCadrageHorizontal)
        {
            switch (nCadrageHorizontal)
            {
                case 0:
                    m_UISaisie.CtrlSaisie.TextAlignment = System.Windows.TextAlignment.Left;
                    break;

                case 2:
                    m_UISaisie.CtrlSaisie.TextAlignment = System.Windows.TextAlignment.Right;
                    break;

                case 1:
                    m_UISaisie.CtrlSaisie.TextAlignment = System.Windows.TextAlignment.Center;
                    break;

                case 3:
                    m_UISaisie.CtrlSaisie.TextAlignment = System.Windows.TextAlignment.Justify;
                    break;

                default:
                    Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageHorizontal, MSG.WL.CadrageHorizontal);
                    break;
            }
        }

        private string __sGetValeurRetour()
        {
            // Si le type de retour est "TelQuel", on retourne la valeur interne
            if (m_UISaisie.ValeurRetournee == WDSaisie.TYPERETOUR.TelQuel)
                return m_UISaisie.ValeurInterne;

            // The format is looked up only after the TelQuel check, so its empty result for
            // TelQuel is never used here.
            string sFormat = __sGetFormatValeurRetour();

            // Saisie de date
            if (m_UISaisie.TypeSaisie == MasqueSaisieFactory.TYPESAISIE.Date)
            {
                // Example: for a date entry with return type JJ_MM_AAAA, the internal value is
                // parsed as a WDDateHeure and formatted with the pattern "JJ-MM-AAAA".
                WDDateHeure DateSaisie = new WDDateHeure(m_UISaisie.ValeurInterne);
                return DateTimeUtils.s_WDDateHeureVersChaineFormatee(DateSaisie, sFormat);
            }

            // Saisie d'heure
            if (m_UISaisie.TypeSaisie == MasqueSaisieFactory.TYPESAISIE.Heure)
            {
                // Time entries are parsed as WDHeure and formatted with the same pattern lookup,
                // for example "HH:MM:SS" for HH_MM_SS.
                WDHeure HeureSaisie = new WDHeure(m_UISaisie.ValeurInterne);
                return GARRIRO.Interne.Core.Types.WDConvertisseur.s_WDHeureVersChaineFormatee(HeureSaisie, sFormat);
            }

            // Autres types de saisie : On renvoie la valeur interne.
            return m_UISaisie.ValeurInterne;
        }

        /// <summary>
        /// Maps each return type to the pattern string the date and time formatters expect; TelQuel
        /// and any unlisted value give an empty string.
        /// </summary>
        private string __sGetFormatValeurRetour()
        {
            switch (m_UISaisie.ValeurRetournee)
            {
                case WDSaisie.TYPERETOUR.AAAAMMJJ: return "AAAAMMJJ";
                case WDSaisie.TYPERETOUR.AAMMJJ: return "AAMMJJ";
                case WDSaisie.TYPERETOUR.AAAA_MM_JJ: return "AAAA-MM-JJ";
                case WDSaisie.TYPERETOUR.JJ_MM_AAAA: return "JJ-MM-AAAA";
                case WDSaisie.TYPERETOUR.JJMMAAAA: return "JJMMAAAA";
                case WDSaisie.TYPERETOUR.JJMMAA: return "JJMMAA";
                case WDSaisie.TYPERETOUR.MMJJAAAA: return "MMJJAAAA";
                case WDSaisie.TYPERETOUR.MMJJAA: return "MMJJAA";
                case WDSaisie.TYPERETOUR.AAAAMMJJHHmmSS: return "AAAAMMJJHHmmSS";
                case WDSaisie.TYPERETOUR.AAAAMMJJHHmmSSCCC: return "AAAAMMJJHHmmSSCCC";
                case WDSaisie.TYPERETOUR.HHMM: return "HHMM";
                case WDSaisie.TYPERETOUR.HHMMSS: return "HHMMSS";
                case WDSaisie.TYPERETOUR.HHMMSSCC: return "HHMMSSCC";
                case WDSaisie.TYPERETOUR.HH_MM_SS: return "HH:MM:SS";
            }
            return "";
        }

        protected override Brush _vGetBrushAuto(WDObjet.EPROPRIETE eProp)
        {
            switch (eProp)
            {
                case WDObjet.EPROPRIETE.PropCouleurFond: // P_COULFOND
                    // Background and text colours default to the text-box system brushes; every
                    // other property uses the base default.
                    return UtilCouleur.SystemBrush.PhoneTextBoxBrush;

                case WDObjet.EPROPRIETE.PropCouleur: // P_COULTEXTE
                    return UtilCouleur.SystemBrush.PhoneTextBoxForegroundBrush;
            }
            return base._vGetBrushAuto(eProp);
        }
    }
}
