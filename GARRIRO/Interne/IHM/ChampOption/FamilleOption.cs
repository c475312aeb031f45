namespace GARRIRO.Interne.IHM.ChampOption
{
    /// <summary>
    /// Steps of a field with options that its client zone follows (UIClientOptions.HandleFamily):
    /// the start and the end of its initialisation code, and its exit. ENTREE is not raised.
    /// </summary>
    public enum FamilleOption
    {
        ENTREE,
        SORTIE,
        INIT,
        FIN_INIT
    }
}
