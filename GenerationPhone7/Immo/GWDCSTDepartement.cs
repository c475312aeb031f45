/*
 * Holds a department's database ID, number and name, and exposes these three fields to the runtime
 * by lowercase member name or by position. Any name or index the class does not know goes to the
 * WDStructure base.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.TypeComplexe.POO;

namespace GenerationPhone7
{
	/// <summary>
	/// Structure représentant un département
	/// </summary>
	public class GWDCSTDepartement : WDStructure
	{
		/// <summary>
		/// ID BDD du département
		/// </summary>
		public WDEntier mWD_nID = new WDEntier();
		
		/// <summary>
		/// Numéro du département
		/// </summary>
		public WDChaine mWD_sNum = new WDChaine();
		
		/// <summary>
		/// Nom du département
		/// </summary>
		public WDChaine mWD_sNom = new WDChaine();
		
		/// <summary>
		/// Structure représentant un département
		/// </summary>
		public GWDCSTDepartement()
		{
		}
		
		#region Membres
		#region Partie Optimisé
		/// <summary>
		/// Keys are the lowercase field names without the mWD_ prefix, so "nid" finds mWD_nID; a
		/// name in any other form falls through to the base lookup.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "nid":
				return(mWD_nID);
				
				case "snum":
				return(mWD_sNum);
				
				case "snom":
				return(mWD_sNom);
				
			}
			return(base.GEN_vGetMembreByName(sNomMembre));
		}
		
		protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
		    switch(nIndice)
			{
				case 0:
				membre = mWD_nID;
				sNomMembre = "mWD_nID";
				bMembreStatique = false;
				return true;
				
				case 1:
				membre = mWD_sNum;
				sNomMembre = "mWD_sNum";
				bMembreStatique = false;
				return true;
				
				case 2:
				membre = mWD_sNom;
				sNomMembre = "mWD_sNom";
				bMembreStatique = false;
				return true;
				
			}
			// Indices 0 to 2 are the fields here; a higher index is shifted down by 3 so the base
			// counts its own members from 0. For example, index 4 reaches base index 1.
			return(base.GEN_vGetMembreByIndex(nIndice - 3, out membre, out sNomMembre, out bMembreStatique));
		}
		#endregion
		#endregion
		
	}
}
