using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.TypeComplexe.POO;

namespace GenerationPhone7
{
	/// <summary>
	/// Structure représentant une ville
	/// </summary>
	public class GWDCSTVille : WDStructure
	{
		/// <summary>
		/// ID BDD de la ville
		/// </summary>
		public WDEntier mWD_nID = new WDEntier();
		
		/// <summary>
		/// CP de la ville
		/// </summary>
		public WDChaine mWD_sCodePostal = new WDChaine();
		
		/// <summary>
		/// Nom de la ville
		/// </summary>
		public WDChaine mWD_sNom = new WDChaine();
		
		/// <summary>
		/// Structure représentant une ville
		/// </summary>
		public GWDCSTVille()
		{
		}
		
		#region Membres
		#region Partie Optimisé
		/// <summary>
		/// Keys are lowercase member names without the prefix. Any other name is resolved by the
		/// base structure.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "nid":
				return(mWD_nID);
				
				case "scodepostal":
				return(mWD_sCodePostal);
				
				case "snom":
				return(mWD_sNom);
				
			}
			return(base.GEN_vGetMembreByName(sNomMembre));
		}
		
		/// <summary>
		/// Indexes 0 to 2 follow the field order. Adding a field means adding a case and raising
		/// the offset below.
		/// </summary>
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
				membre = mWD_sCodePostal;
				sNomMembre = "mWD_sCodePostal";
				bMembreStatique = false;
				return true;
				
				case 2:
				membre = mWD_sNom;
				sNomMembre = "mWD_sNom";
				bMembreStatique = false;
				return true;
				
			}
			// Subtracting the 3 local members makes the base structure count its own members from
			// 0.
			return(base.GEN_vGetMembreByIndex(nIndice - 3, out membre, out sNomMembre, out bMembreStatique));
		}
		#endregion
		#endregion
		
	}
}
