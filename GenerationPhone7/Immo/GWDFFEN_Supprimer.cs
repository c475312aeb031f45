/*
 * Confirmation dialog that deletes one saved search, identified by the ID passed as its first open
 * parameter. When Oui is clicked, the dialog scans the global search array of the project for the
 * first entry with that ID. It removes that entry, saves the array, redraws the list in
 * FEN_Rechercher and closes itself. Non closes the dialog without changing anything.
 */
namespace GenerationPhone7
{
	using GARRIRO.Public.Core.Types;

	public class GWDFFEN_Supprimer : GARRIRO.Public.IHM.IHMCore.WDFenetre 
	{
		/// <summary>
		/// Fenêtre racine du traitement
		/// </summary>
		public GenerationPhone7.GWDFFEN_Supprimer Racine;

		/// <summary>
		/// Fenêtre parente du traitement
		/// </summary>
		public GenerationPhone7.GWDFFEN_Supprimer Parent;

		#region LesChamps

		public GenerationPhone7.GWDFFEN_Supprimer.GWDLIB_SansNom1 mWD_LIB_SansNom1;

		public GenerationPhone7.GWDFFEN_Supprimer.GWDBTN_Oui mWD_BTN_Oui;

		public GenerationPhone7.GWDFFEN_Supprimer.GWDBTN_Non mWD_BTN_Non;

		#endregion

		#region GlobaleSup
		/// <summary>
		/// ID of the search to delete; BTN_Oui compares it with each entry's nID.
		/// </summary>
		public WDObjet vWD_gnID;
		#endregion

		public GWDFFEN_Supprimer() 
		{
			Racine = this;
			Parent = this;
		}

		// Code procédural d'initialisation des variables globales
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Supprimer";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int nComptParamAutresVal = 0;
			if (WD_tabParam != null) nComptParamAutresVal = WD_tabParam.Length;
			// If no argument is passed the ID becomes null, and the later comparison then matches
			// no entry.
			if (nComptParamAutresVal >= 1) vWD_gnID = WD_tabParam[0]; else vWD_gnID = null;
			base.GEN_AjouteVariableGlobale("gnID", vWD_gnID);
			return new WDVoid("");
		}

		/// <summary>
		/// Déclaration des procédures internes et externes du fenêtre
		/// </summary>
		protected override void GEN_vDeclareProcedures() 
		{
		}

		protected void _ActiveEcoute() 
		{
		}

		/// <summary>
		/// Construction du fenêtre
		/// </summary>
		protected override void GEN_vCreeChamp() 
		{
			// Controls are only instantiated here; GEN_vInitialiserObjet then links each one to
			// this window before registering it.
			mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
			mWD_BTN_Oui = new GWDBTN_Oui();
			mWD_BTN_Non = new GWDBTN_Non();
		}

		/// <summary>
		/// Initialisation du fenêtre
		/// </summary>
		protected override void GEN_vInitialiserObjet() 
		{
			GEN_QUID = 13460519364;
			GEN_CheckSum = "902892111";
			GEN_Nom = "FEN_Supprimer";
			GEN_Type = 1;
			SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			_ActiveEcoute();
			mWD_LIB_SansNom1.Racine = Racine;
			mWD_LIB_SansNom1.Parent = this;
			mWD_LIB_SansNom1.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_SansNom1);

			mWD_BTN_Oui.Racine = Racine;
			mWD_BTN_Oui.Parent = this;
			mWD_BTN_Oui.GEN_Parent = this;
			GEN_AjouteChamp(mWD_BTN_Oui);

			mWD_BTN_Non.Racine = Racine;
			mWD_BTN_Non.Parent = this;
			mWD_BTN_Non.GEN_Parent = this;
			GEN_AjouteChamp(mWD_BTN_Non);
		}
		#region GWDLIB_SansNom1

		/// <summary>
		/// Champ LIB: LIB_SansNom1
		/// </summary>
		public class GWDLIB_SansNom1   : GARRIRO.Public.IHM.ChampLibelle.WDLibelle 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Parent;

			public GWDLIB_SansNom1() 
			{
			}

			/// <summary>
			/// Initialisation du champ LIB: LIB_SansNom1
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 13744969964;
				GEN_CheckSum = "900088068";
				GEN_Nom = "LIB_SansNom1";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(2, 184);
				GEN_SetTailleInitiale(316, 61);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// Static question text; it does not show which search is about to be deleted.
				Valeur = new WDChaine("Êtes-vous certain de vouloir supprimer cette recherche?");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(1));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}

			protected void _ActiveEcoute() 
			{
			}
		}
		#endregion

		#region GWDBTN_Oui

		/// <summary>
		/// Champ BTN: BTN_Oui
		/// </summary>
		public class GWDBTN_Oui   : GARRIRO.Public.IHM.ChampBouton.WDBouton 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Parent;

			public GWDBTN_Oui() 
			{
			}

			/// <summary>
			/// Initialisation du champ BTN: BTN_Oui
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 18229790264;
				GEN_CheckSum = "945293725";
				GEN_Nom = "BTN_Oui";
				GEN_Type = 4;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// Oui sits at x=2 and Non at x=158, both 160 wide on the row y=285, so the two
				// buttons appear side by side.
				GEN_SetPositionInitiale(2, 285);
				GEN_SetTailleInitiale(160, 64);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(1000, 1000, 500, 1000, 8);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Oui"));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur BTN_Oui";
				base.GEN_vPCODE_Clic(pcode);
				// The entry count is read once before the loop; this only works because the loop
				// stops right after the single deletion it performs.
				WDObjet nlTmp0 = new WDEntier(GARRIRO.Public.WL.Tableau.APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
				// Array indices run from 1 to the count inclusive, so an empty array skips the
				// loop entirely.
				WDObjet nlI = new WDEntier(1);
				while(nlI.OpInfEgal(nlTmp0)) {
					// Looks up the entry at index nlI, casts it to GWDCSTRecherche and compares
					// its nID with the ID received by the dialog.
					if(((GWDCSTRecherche)(GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(nlI))).mWD_nID.OpEgal(Parent.vWD_gnID)) {
						// Removing the entry shifts the later ones down by one, which makes both
						// nlI and the stored count stale from here on.
						GARRIRO.Public.WL.Tableau.APITableau.GEN_TableauSupprime(GWDPWP7_Immo.vWD_gtabRecherche,nlI);
						// Saves the shortened array before FEN_Rechercher redraws its list from
						// the same global. For example, with IDs 4, 7 and 9 and gnID 7, index 2 is
						// removed and 4 and 9 are saved and shown.
						GWDCPCOL_ProceduresGlobales.fWD_sauveRecherches();
						GWDPWP7_Immo.ms_Project.GetGWDFFEN_Rechercher().fWD_afficheRecherches();
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
						// Stops after the first match, so a duplicate ID removes only its first
						// occurrence and no stale index is ever used.
						break;
					}
					// If no entry matches, the loop ends without deleting or saving, and the
					// dialog stays open.
					nlI.vOpInc();
				}
				return new WDVoid("GEN_vPCODE_Clic");
			}

			protected void _ActiveEcoute() 
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		#endregion

		#region GWDBTN_Non

		/// <summary>
		/// Champ BTN: BTN_Non
		/// </summary>
		public class GWDBTN_Non   : GARRIRO.Public.IHM.ChampBouton.WDBouton 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Supprimer Parent;

			public GWDBTN_Non() 
			{
			}

			/// <summary>
			/// Initialisation du champ BTN: BTN_Non
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 18277269164;
				GEN_CheckSum = "945768530";
				GEN_Nom = "BTN_Non";
				GEN_Type = 4;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(158, 285);
				GEN_SetTailleInitiale(160, 64);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
				// The anchoring differs from BTN_Oui, so Non keeps its own placement when the
				// window is resized.
				GEN_SetAncrage(500, 1000, 500, 1000, 12);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Non"));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				_ActiveEcoute();
			}

			/// <summary>
			/// Closes the dialog and leaves the search array and the saved data untouched.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur BTN_Non";
				base.GEN_vPCODE_Clic(pcode);
				GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
				return new WDVoid("GEN_vPCODE_Clic");
			}

			protected void _ActiveEcoute() 
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		#endregion

	}
}
