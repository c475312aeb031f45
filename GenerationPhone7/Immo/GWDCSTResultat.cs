using System;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.TypeComplexe.POO;

namespace GenerationPhone7
{
	/// <summary>
	/// Structure représentant un resultat
	/// </summary>
	public class GWDCSTResultat : WDStructure
	{
		/// <summary>
		/// ID BDD du bien
		/// </summary>
		public WDEntier mWD_nID = new WDEntier();
		
		/// <summary>
		/// Titre attribué au bien
		/// </summary>
		public WDChaine mWD_sNom = new WDChaine();
		
		/// <summary>
		/// Description du bien
		/// </summary>
		public WDChaine mWD_sDescription = new WDChaine();
		
		/// <summary>
		/// Prix de la transaction
		/// </summary>
		public WDEntier mWD_nPrix = new WDEntier();
		
		/// <summary>
		/// Ville du bien
		/// </summary>
		public WDChaine mWD_sVille = new WDChaine();
		
		/// <summary>
		/// Code postal de la ville du bien
		/// </summary>
		public WDChaine mWD_sCodePostal = new WDChaine();
		
		/// <summary>
		/// Nombre de piece d'un bien
		/// </summary>
		public WDEntier mWD_nNbPiece = new WDEntier();
		
		/// <summary>
		/// Surface d'un bien
		/// </summary>
		public WDEntier mWD_nSurface = new WDEntier();
		
		/// <summary>
		/// Type de bien (Appartement-1, Maison-2, Garage-3)
		/// </summary>
		public WDEntier mWD_nTypeBien = new WDEntier();
		
		/// <summary>
		/// Type de la transaction à laquelle le bien est rattaché (Achat ou Location)
		/// </summary>
		public WDEntier mWD_nTypeTransaction = new WDEntier();
		
		/// <summary>
		/// Photo du bien en memblock
		/// </summary>
		public WDBuffer mWD_sPhoto = new WDBuffer();
		
		/// <summary>
		/// Structure représentant un resultat
		/// </summary>
		public GWDCSTResultat()
		{
		}
		
		#region Membres
		#region Partie Optimisé
		/// <summary>
		/// Keys are lowercase member names without the prefix. Note that the key here is
		/// "nnbpiece", singular, to match mWD_nNbPiece, unlike "nnbpieces" in GWDCSTRecherche.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "nid":
				return(mWD_nID);
				
				case "snom":
				return(mWD_sNom);
				
				case "sdescription":
				return(mWD_sDescription);
				
				case "nprix":
				return(mWD_nPrix);
				
				case "sville":
				return(mWD_sVille);
				
				case "scodepostal":
				return(mWD_sCodePostal);
				
				case "nnbpiece":
				return(mWD_nNbPiece);
				
				case "nsurface":
				return(mWD_nSurface);
				
				case "ntypebien":
				return(mWD_nTypeBien);
				
				case "ntypetransaction":
				return(mWD_nTypeTransaction);
				
				case "sphoto":
				return(mWD_sPhoto);
				
			}
			return(base.GEN_vGetMembreByName(sNomMembre));
		}
		
		/// <summary>
		/// Indexes 0 to 10 follow the field order, with the photo buffer last. The cases and the
		/// offset of 11 must change together.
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
				membre = mWD_sDescription;
				sNomMembre = "mWD_sDescription";
				bMembreStatique = false;
				return true;
				
				case 3:
				membre = mWD_nPrix;
				sNomMembre = "mWD_nPrix";
				bMembreStatique = false;
				return true;
				
				case 4:
				membre = mWD_sVille;
				sNomMembre = "mWD_sVille";
				bMembreStatique = false;
				return true;
				
				case 5:
				membre = mWD_sCodePostal;
				sNomMembre = "mWD_sCodePostal";
				bMembreStatique = false;
				return true;
				
				case 6:
				membre = mWD_nNbPiece;
				sNomMembre = "mWD_nNbPiece";
				bMembreStatique = false;
				return true;
				
				case 7:
				membre = mWD_nSurface;
				sNomMembre = "mWD_nSurface";
				bMembreStatique = false;
				return true;
				
				case 8:
				membre = mWD_nTypeBien;
				sNomMembre = "mWD_nTypeBien";
				bMembreStatique = false;
				return true;
				
				case 9:
				membre = mWD_nTypeTransaction;
				sNomMembre = "mWD_nTypeTransaction";
				bMembreStatique = false;
				return true;
				
				// The photo is a binary buffer, not a string, even though its name starts with
				// "s".
				case 10:
				membre = mWD_sPhoto;
				sNomMembre = "mWD_sPhoto";
				bMembreStatique = false;
				return true;
				
			}
			// Subtracting the 11 local members rebases the index for the base structure.
			return(base.GEN_vGetMembreByIndex(nIndice - 11, out membre, out sNomMembre, out bMembreStatique));
		}
		#endregion
		#endregion
		
	}
}
