using System;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.TypeComplexe.POO;

namespace GenerationPhone7
{
	/// <summary>
	/// Structure représentant une recherche
	/// </summary>
	public class GWDCSTRecherche : WDStructure
	{
		/// <summary>
		/// ID BDD de nom de la recherche
		/// </summary>
		public WDEntier mWD_nID = new WDEntier();
		
		/// <summary>
		/// Nom de la recherche
		/// </summary>
		public WDChaine mWD_sNom = new WDChaine();
		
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
		/// Prix de transaction minimum du bien
		/// </summary>
		public WDEntier mWD_nPrixMin = new WDEntier();
		
		/// <summary>
		/// Prix de transaction maximum du bien
		/// </summary>
		public WDEntier mWD_nPrixMax = new WDEntier();
		
		/// <summary>
		/// Superficie minimum du bien
		/// </summary>
		public WDEntier mWD_nSuperficieMin = new WDEntier();
		
		/// <summary>
		/// Superficie maximum du bien
		/// </summary>
		public WDEntier mWD_nSuperficieMax = new WDEntier();
		
		/// <summary>
		/// Nombre de pièce du bien
		/// </summary>
		public WDEntier mWD_nNbPieces = new WDEntier();
		
		/// <summary>
		/// Type de bien (1: Appartement, 2: Maison, 3: Garage)
		/// </summary>
		public WDEntier mWD_nTypeBien = new WDEntier();
		
		/// <summary>
		/// Type de transaction (0: Achat, 1: Location)
		/// </summary>
		public WDEntier mWD_nTypeTransaction = new WDEntier();
		
		/// <summary>
		/// Structure représentant une recherche
		/// </summary>
		public GWDCSTRecherche()
		{
		}
		
		#region Membres
		#region Partie Optimisé
		/// <summary>
		/// Keys are lowercase member names without the "mWD_" prefix, 13 in all. Any name missing
		/// here is passed to the base, so each new field needs its own case.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "nid":
				return(mWD_nID);
				
				case "snom":
				return(mWD_sNom);
				
				case "sdepartement":
				return(mWD_sDepartement);
				
				case "snumdepartement":
				return(mWD_sNumDepartement);
				
				case "scodepostal":
				return(mWD_sCodePostal);
				
				case "sville":
				return(mWD_sVille);
				
				case "nprixmin":
				return(mWD_nPrixMin);
				
				case "nprixmax":
				return(mWD_nPrixMax);
				
				case "nsuperficiemin":
				return(mWD_nSuperficieMin);
				
				case "nsuperficiemax":
				return(mWD_nSuperficieMax);
				
				case "nnbpieces":
				return(mWD_nNbPieces);
				
				case "ntypebien":
				return(mWD_nTypeBien);
				
				case "ntypetransaction":
				return(mWD_nTypeTransaction);
				
			}
			return(base.GEN_vGetMembreByName(sNomMembre));
		}
		
		/// <summary>
		/// Indexes 0 to 12 follow the field order from nID to nTypeTransaction. Inserting a field
		/// in the middle shifts every later index, so all the cases and the offset of 13 must be
		/// updated together.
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
				membre = mWD_sNom;
				sNomMembre = "mWD_sNom";
				bMembreStatique = false;
				return true;
				
				case 2:
				membre = mWD_sDepartement;
				sNomMembre = "mWD_sDepartement";
				bMembreStatique = false;
				return true;
				
				case 3:
				membre = mWD_sNumDepartement;
				sNomMembre = "mWD_sNumDepartement";
				bMembreStatique = false;
				return true;
				
				case 4:
				membre = mWD_sCodePostal;
				sNomMembre = "mWD_sCodePostal";
				bMembreStatique = false;
				return true;
				
				case 5:
				membre = mWD_sVille;
				sNomMembre = "mWD_sVille";
				bMembreStatique = false;
				return true;
				
				// Price bounds come before surface bounds in this index order, and the name and
				// index tables must agree.
				case 6:
				membre = mWD_nPrixMin;
				sNomMembre = "mWD_nPrixMin";
				bMembreStatique = false;
				return true;
				
				case 7:
				membre = mWD_nPrixMax;
				sNomMembre = "mWD_nPrixMax";
				bMembreStatique = false;
				return true;
				
				case 8:
				membre = mWD_nSuperficieMin;
				sNomMembre = "mWD_nSuperficieMin";
				bMembreStatique = false;
				return true;
				
				case 9:
				membre = mWD_nSuperficieMax;
				sNomMembre = "mWD_nSuperficieMax";
				bMembreStatique = false;
				return true;
				
				case 10:
				membre = mWD_nNbPieces;
				sNomMembre = "mWD_nNbPieces";
				bMembreStatique = false;
				return true;
				
				case 11:
				membre = mWD_nTypeBien;
				sNomMembre = "mWD_nTypeBien";
				bMembreStatique = false;
				return true;
				
				case 12:
				membre = mWD_nTypeTransaction;
				sNomMembre = "mWD_nTypeTransaction";
				bMembreStatique = false;
				return true;
				
			}
			// Subtracting the 13 local members rebases the index so the base structure sees its
			// own members starting at 0.
			return(base.GEN_vGetMembreByIndex(nIndice - 13, out membre, out sNomMembre, out bMembreStatique));
		}
		#endregion
		#endregion
		
	}
}
