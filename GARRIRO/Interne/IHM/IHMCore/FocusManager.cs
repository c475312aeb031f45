using System.Windows;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;

namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Le gestionnaire du 'focus' à l'ihm, nécessaire avec la plateforme Silverlight
    /// </summary>
    public class FocusManager : GARRIRO.Interne.Core.Contexte.IWDContexte
    {
        /// <summary>
        /// Le type du contexte
        /// </summary>
        public override GARRIRO.Interne.Core.Contexte.TypeContexte Type
        {
            get { return Interne.Core.Contexte.TypeContexte.CTX_FOCUSMANAGER; }
        }

        /// <summary>
        /// Indique si le contexte est global, c'est à dire sérialisé pour les nouveaux contextes d'exécution
        /// </summary>
        public override bool Global
        {
            get { return true; }
        }

        static FocusManager()
        {
            GARRIRO.Interne.Core.Contexte.ContexteManager.s_DeclareContexte(GARRIRO.Interne.Core.Contexte.TypeContexte.CTX_FOCUSMANAGER, typeof(FocusManager));
        }

        /// <summary>
        /// L'objet contexte courant
        /// </summary>
        public static FocusManager Instance
        {
            get { return Interne.Core.Contexte.ContexteManager.Current.GetContexte(Interne.Core.Contexte.TypeContexte.CTX_FOCUSMANAGER) as FocusManager; }
        }

        /// <see cref="GARRIRO.Interne.Core.Contexte.IWDContexte.Dispose()"/>
        public override void Dispose()
        {
            // The element is released before the base cleanup, so the context keeps no reference
            // to it.
            ElementFocus = null;
            base.Dispose();
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public FocusManager()
        {
            WDProjet.Instance.ApresChangementFenetre += __OnChangementFenetre;
            WDProjet.Instance.DestructionFenetre += __OnDestructionFenetre;
        }

        /// <summary>
        /// Appelé au moment de l'activation d'une fenêtre
        /// </summary>
        private void __OnChangementFenetre(object sender, RoutedEventArgs e)
        {
            // No remembered element means there is nothing to restore.
            if (FenetreFocus == null)
                return;

            Interne.Core.IWDFenetre fen = ContexteExecution.s_GetContexteExecutionCourant().FenetreEnCours;
            if (fen == null)
                return;

            // Focus is restored only when the activated window owns the remembered element.
            // Activating another window keeps the element for later.
            if (FenetreFocus == fen)
                UtilCore.s_DonneFocus(ElementFocus);
        }

        /// <summary>
        /// Appelé au moment de la destruction d'une fenêtre
        /// </summary>
        private void __OnDestructionFenetre(IWDFenetre Fenetre)
        {
            // Forgetting the element here keeps a later activation from giving focus to an element
            // of a destroyed window.
            if (FenetreFocus == Fenetre)
                ElementFocus = null;
        }

        /// <summary>
        /// La fenêtre de l'élément possédant le 'focus'
        /// </summary>
        public GARRIRO.Public.IHM.IHMCore.WDFenetre FenetreFocus
        {
            get
            {
                // Derived from ElementFocus. The cast throws if GEN_Fenetre is not a WDFenetre.
                if (ElementFocus == null)
                    return null;
                else
                    return (GARRIRO.Public.IHM.IHMCore.WDFenetre)ElementFocus.GEN_Fenetre;
            }
        }

        /// <summary>
        /// L'élément possédant le 'focus'
        /// </summary>
        public WDElementIHM ElementFocus
        {
            get;
            set;
        }
    }
}
