namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Famille des évènements depuis le champ WD. Permet de changer de type d'handler branché pour chaque famille.
    /// </summary>
    public enum FAMILLEEVENT
    {
        /// <summary>
        /// No explicit values are given, so the numbers follow declaration order; inserting a
        /// member shifts every later value.
        /// </summary>
        EvtClic,
        EvtClavier,
        EvtRoulette,
        EvtFocus,
        EvtMouvement,
        EvtModification,
        EvtSelection,
        EvtExpansion,
        EvtAffichageLigne,
        EvtPopup,
        EvtPositionTaille,
        EvtSouris
    }
}
