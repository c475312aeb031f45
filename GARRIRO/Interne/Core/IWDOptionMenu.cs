using Microsoft.Phone.Shell;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.Core
{
	/// <summary>Interface des options de menu d'une fenêtre</summary>
	public interface IWDOptionMenu : IWDElementIHM, IVisitable
	{
		/// <summary>
		/// Methode de callback pour le menu
		/// </summary>
		WDObjet ExecuteTraitementMenu(TypePCODE type, params WDObjet[] parametres);
	}
}
