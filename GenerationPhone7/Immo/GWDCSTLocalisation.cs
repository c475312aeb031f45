using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.TypeComplexe.POO;

namespace GenerationPhone7
{
	/// <summary>
	/// Structure représentant une localisation
	/// </summary>
	public class GWDCSTLocalisation : WDStructure
	{
		/// <summary>
		/// Département de la recherche
		/// </summary>
		public WDChaine mWD_sDepartement = new WDChaine();
		
		/// <summary>
		/// Numéro du département de la recherche
		/// </summary>
		public WDChaine mWD_sNumDepartement = new WDChaine();
		
		/// <summary>
		/// Code postal de la ville sélectionnée
		/// </summary>
		public WDChaine mWD_sCodePostal = new WDChaine();
		
		/// <summary>
		/// Nom de la ville pour la recherche
		/// </summary>
		public WDChaine mWD_sVille = new WDChaine();
		
		/// <summary>
		/// Structure représentant une localisation
		/// </summary>
		public GWDCSTLocalisation()
		{
		}
		
		#region Membres
		#region Partie Optimisé
		/// <summary>
		/// Keys are lowercase member names without the prefix. Unknown names go to the base
		/// structure. A new field needs a case added here.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "sdepartement":
				return(mWD_sDepartement);
				
				case "snumdepartement":
				return(mWD_sNumDepartement);
				
				case "scodepostal":
				return(mWD_sCodePostal);
				
				case "sville":
				return(mWD_sVille);
				
			}
			return(base.GEN_vGetMembreByName(sNomMembre));
		}
		
		/// <summary>
		/// Indexes 0 to 3 follow the field order. The cases and the offset of 4 below must change
		/// together when a field is added.
		/// </summary>
		protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
		    switch(nIndice)
			{
				case 0:
				membre = mWD_sDepartement;
				sNomMembre = "mWD_sDepartement";
				bMembreStatique = false;
				return true;
				
				case 1:
				membre = mWD_sNumDepartement;
				sNomMembre = "mWD_sNumDepartement";
				bMembreStatique = false;
				return true;
				
				case 2:
				membre = mWD_sCodePostal;
				sNomMembre = "mWD_sCodePostal";
				bMembreStatique = false;
				return true;
				
				case 3:
				membre = mWD_sVille;
				sNomMembre = "mWD_sVille";
				bMembreStatique = false;
				return true;
				
			}
			// Subtracting the 4 local members rebases the index for the base structure's own
			// members.
			return(base.GEN_vGetMembreByIndex(nIndice - 4, out membre, out sNomMembre, out bMembreStatique));
		}
		#endregion
		#endregion
		
	}
}
