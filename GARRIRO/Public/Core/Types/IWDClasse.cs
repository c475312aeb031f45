using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core.Types
{
	/// <summary>
	/// Interface des classes avec récupérations de membre/methodes/polices
	/// </summary>
	public interface IWDClasse : IWDInstanciable
	{
		/// <summary>Retourne le membre par son nom</summary>
		/// <param name="sNomMembre">nom (peut etre avec un .) du membre</param>
		/// <returns></returns>
		WDObjet GetMembreByName(string sNomMembre);
		
		/// <summary>
		/// Methode de conversion des membres en chaine, utilisé par SaveContexte et serialisation
		/// </summary>
        /// <returns>Chaine avec les membres séparé par CR+LF</returns>
		string MembresVersChaine();
		
		/// <summary>
		/// Methode de dispatch des membres dans les membres
		/// </summary>
		/// <param name="tabValeurMembre">Tableau de chaine des membres</param>
		void ChaineVersMembre(string[] tabValeurMembre);
	}
}
