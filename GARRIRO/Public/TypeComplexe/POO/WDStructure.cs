using System;
using GARRIRO.Interne;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Public.TypeComplexe.POO
{
	/// <summary>
	/// Génération de la classe WDStructure
	/// </summary>
	public class WDStructure : WDClasse, IWDStructure
	{
		/// <summary>
		/// Retourne le WLTYPE de la variable
		/// </summary>
		/// <returns>WLTYPE</returns>
		public override WDObjet.WLTYPE GetTypeVar()
		{
			// Same member behaviour as WDClasse; only the reported type differs, so Valeur copies
			// between a structure and a class are refused by the type check.
			return WDObjet.WLTYPE.WLT_STRUCT;
		}
		/// <summary>
		/// Retourne le type de la variable
		/// </summary>
		/// <returns>Type</returns>
		public override string GetNomType()
		{
			return GARRIRO.MSG.Core.IDS_WLT_STRUCT;
		}
	}
}
