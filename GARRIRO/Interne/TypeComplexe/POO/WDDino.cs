using System;
using GARRIRO.Interne;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Interne.TypeComplexe.POO
{
	/// <summary>
	/// La classe WDDino
	/// </summary>
	public abstract class WDDino : WDTypeComplexe, IWDDino
	{
		/// <summary>
		/// Retourne le type de la variable
		/// </summary>
		/// <returns>Type</returns>
		public abstract override string GetNomType();
		/// <summary>
		/// Retourne le WLTYPE de la variable
		/// </summary>
		/// <returns>WLTYPE</returns>
		public override WDObjet.WLTYPE GetTypeVar()
		{
			// Every native object reports this single type; each subclass must still supply its
			// own type name.
			return WDObjet.WLTYPE.WLT_DINO;
		} 
	}
}
