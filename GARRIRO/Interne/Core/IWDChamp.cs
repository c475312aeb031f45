namespace GARRIRO.Interne.Core
{
    /// <summary>
    /// Interface de base des champs
    /// </summary>
    /// <GenererDoc></GenererDoc>
    /// <noinclude></noinclude>
    /// <NotIDL></NotIDL>
    public interface IWDChamp : IWDElementIHM, IVisitable
    {
		/// <summary>Encapsulation de la fenêtre contenant les champs</summary>
        IWDFenetre Fenetre { get; }
    }
}
