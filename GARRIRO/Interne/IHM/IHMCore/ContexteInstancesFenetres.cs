using GARRIRO.Public.Core;
using System.Collections.Generic;

namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Le contexte de la liste des fenêtres instanciées
    /// Contexte global
    /// </summary>
    public class ContexteInstancesFenetres : GARRIRO.Interne.Core.Contexte.IWDContexte
    {
        /// <summary>
        /// Le type du contexte
        /// </summary>
        public override GARRIRO.Interne.Core.Contexte.TypeContexte Type
        {
            get { return Interne.Core.Contexte.TypeContexte.CTX_INSTANCESFENETRES; }
        }

        /// <summary>
        /// Indique si le contexte est global, c'est à dire sérialisé pour les nouveaux contextes d'exécution
        /// </summary>
        public override bool Global
        {
            get { return true; }
        }

        /// <see cref="GARRIRO.Interne.Core.Contexte.IWDContexte.Dispose()"/>
        public override void Dispose()
        {
            base.Dispose();

            // The project's events keep a reference to this context through its handlers. Removing
            // them stops a disposed context from still adding or removing windows.
            WDProjet.Instance.CreationFenetre -= __NotifieCreationFenetre;
            WDProjet.Instance.DestructionFenetre -= __NotifieDestructionFenetre;
        }

        /// <summary>
        /// This runs the first time the type is used, so reading Instance registers the type for
        /// CTX_INSTANCESFENETRES before GetContexte is called.
        /// </summary>
        static ContexteInstancesFenetres()
        {
            GARRIRO.Interne.Core.Contexte.ContexteManager.s_DeclareContexte(GARRIRO.Interne.Core.Contexte.TypeContexte.CTX_INSTANCESFENETRES, typeof(ContexteInstancesFenetres));
        }

        /// <summary>
        /// L'objet contexte courant
        /// </summary>
        public static ContexteInstancesFenetres Instance
        {
            // Returns null when the current context holds no object of this type.
            get { return Interne.Core.Contexte.ContexteManager.Current.GetContexte(Interne.Core.Contexte.TypeContexte.CTX_INSTANCESFENETRES) as ContexteInstancesFenetres; }
        }

        // -------------------------------------------------------------------
        // ---
        // ---    IMPLEMENTATION
        // ---
        // -------------------------------------------------------------------

        /// <summary>
        /// La liste des fenêtres instanciées
        /// </summary>
        private List<GARRIRO.Public.IHM.IHMCore.WDFenetre> m_ListeFenetres =
            new List<Public.IHM.IHMCore.WDFenetre>();

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ContexteInstancesFenetres()
        {
            __ConstruitObjet();
        }

        /// <summary>
        /// Construction de l'objet
        /// </summary>
        private void __ConstruitObjet()
        {
            WDProjet.Instance.CreationFenetre += __NotifieCreationFenetre;
            WDProjet.Instance.DestructionFenetre += __NotifieDestructionFenetre;
        }

        /// <summary>
        /// Notification de la création d'une fenêtre
        /// </summary>
        /// <param name="fen">La fenêtre</param>
        private void __NotifieCreationFenetre(GARRIRO.Interne.Core.IWDFenetre fen)
        {
            var fenWD = fen as GARRIRO.Public.IHM.IHMCore.WDFenetre;
            // Anything that is not a WDFenetre is rejected, so the list only ever holds WDFenetre
            // objects.
            Interne.Util.Throw.IfNull(fenWD);
            m_ListeFenetres.Add(fenWD);
        }

        /// <summary>
        /// Notification de la destruction d'une fenêtre
        /// </summary>
        /// <param name="fen">La fenêtre</param>
        private void __NotifieDestructionFenetre(GARRIRO.Interne.Core.IWDFenetre fen)
        {
            var fenWD = fen as GARRIRO.Public.IHM.IHMCore.WDFenetre;
            Interne.Util.Throw.IfNull(fenWD);
            // Removing a window that was never added returns false and leaves the list as it was.
            m_ListeFenetres.Remove(fenWD);
        }

        /// <see cref="GARRIRO.Interne.Core.Contexte.IWDContexte._vSerialise"/>
        protected override void _vSerialise(Queue<object> file)
        {
            base._vSerialise(file);

            // The queue order must match _vDeserialise: the base data first, then this array.
            file.Enqueue(m_ListeFenetres.ToArray());
        }

        /// <see cref="GARRIRO.Interne.Core.Contexte.IWDContexte._vDeserialise"/>
        protected override void _vDeserialise(Queue<object> file)
        {
            base._vDeserialise(file);

            // Handlers are attached again, so the restored list keeps following window creation
            // and destruction.
            __ConstruitObjet();

            var fenetres = (Public.IHM.IHMCore.WDFenetre[])file.Dequeue();
            m_ListeFenetres = new List<Public.IHM.IHMCore.WDFenetre>(fenetres);

            // On met à jour le contexte FenetreInstanciee

            Dictionary<ulong, GARRIRO.Interne.Core.IWDFenetre> dico = new Dictionary<ulong, GARRIRO.Interne.Core.IWDFenetre>();

            foreach (var fen in m_ListeFenetres)
            {
                // Add throws if two windows share the same Identifiant.
                dico.Add(fen.Identifiant, fen);
            }

            // The instantiated-window dictionary of ContexteFenetres is rebuilt from this list,
            // keyed by Identifiant.
            Interne.Core.Contexte.ContexteFenetres.Instance.SetDictionnaireFenetresInstanciees(dico);
        }
    }
}
