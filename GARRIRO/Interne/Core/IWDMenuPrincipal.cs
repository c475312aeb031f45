using Microsoft.Phone.Shell;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.Core
{
	/// <summary>Interface pour la gestion du menu d'une fenêtre</summary>
	public interface IWDMenuPrincipal : IWDElementIHM, IVisitable
	{
		/// <summary>
        /// Methode de callback pour le menu de la fenetre
        /// </summary>
		WDObjet ExecuteTraitementMenu(TypePCODE type, params WDObjet[] parametres);
		
		/// <summary>
		/// Initialisation du menu
		/// </summary>
		void InitialiserMenu();
		
		/// <summary>Retourne le menu système</summary>
		ApplicationBar MenuSysteme { get; }
	}
}
