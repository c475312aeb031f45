namespace GARRIRO.Public.Core.Types
{
	/// <summary>
	/// Interface de base des tableaux
	/// </summary>
	public interface IWDTableauBase
	{
		/// <summary>Indique si le tableau n'a qu'une dimension</summary>
		bool vbIsTableau1Dimension();

		/// <summary>Retourne le nombre d'éléments du tableau</summary>
		int vnGetNbElement();

		/// <summary>Retourne l'élément à l'indice donné</summary>
		/// <param name="nIndice">Indice de l'élément</param>
		WDObjet vGetElementAt(int nIndice);
	}
}
