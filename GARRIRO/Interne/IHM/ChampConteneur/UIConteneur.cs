/*
 * Hosts a WPF Panel as the control's own content and binds the panel's size to the control, so the
 * children's controls sit in a support the same size as the container. The panel's children come
 * from the WDConteneur stored in ChampWD. OnChangeListeChamps can be called from any thread: it
 * moves to the UI thread, then clears the panel and adds each child field's UIControl in
 * ListeChamps order.
 */
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using System.Windows;
using System.Windows.Controls;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    public interface IUIControlConteneur
    {
        void OnChangeListeChamps();
    }

    public abstract partial class UIConteneur : UIChampBase, IUIControlConteneur
    {
        // Le conteneur sert de support aux fils, il doit avoir la même taille
        public UIConteneur(Panel Conteneur)
        {
            m_Conteneur = Conteneur;
            // Binding the panel's size to this control keeps the support matching the container
            // when the container is resized.
            UtilIHMCore.BindSizeToSource(m_Conteneur, this);

            this.Content = m_Conteneur;
        }

        protected System.Collections.Generic.IEnumerable<WDChamp> _ListeChamp
        {
            get
            {
                return (this.ChampWD as WDConteneur).ListeChamps;
            }
        }
        protected override UIPropManagerBase _UIPropManager
        {
            get
            {
                return this.UIPropManagerConteneur;
            }
        }

        public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille)
        {
        }

        public void OnChangeListeChamps()
        {
            // Children may only be changed on the UI thread, so the rebuild is dispatched there.
            SmartDispatch.s_DansThreadUI(() => _vOnChangeListeChamps_ThreadUI());
        }

        protected virtual void _vOnChangeListeChamps_ThreadUI()
        {
            // Clearing first stops controls from the previous list being added a second time,
            // which WPF rejects.
            this.m_Conteneur.Children.Clear();

            WDConteneur Conteneur = this.ChampWD as WDConteneur;
            Throw.IfNull(Conteneur);

            foreach (WDChamp champ in Conteneur.ListeChamps)
            {
                // Display order follows the enumeration order of the container's dictionary.
                this.m_Conteneur.Children.Add(champ.UIControl);
            }
        }

        public override Panel BackgroundControl
        {
            get { return m_Conteneur; }
        }

        public override FrameworkElement MainControl
        {
            get { return this; }
        }

        public override IFontControl FontControl
        {
            // No font control is returned for a container.
            get { return null; }
        }

        public override UIChampBase TopMostControl
        {
            get
            {
                return this;
            }
        }
    }
}
