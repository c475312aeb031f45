using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.ChampZR;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7
{
	/// <summary>
	/// Fenêtre d'accueil : la liste des notes de gsRepNotes (leur titre), l'ajout d'une note, la suppression d'une note et
	/// l'accès à la fenêtre "A propos".
	/// </summary>
	public class GWDFFEN_Accueil : WDFenetre
	{
		public GWDFFEN_Accueil Racine;
		public GWDFFEN_Accueil Parent;
		public GWDFFEN_Accueil.GWDIMG_Bg mWD_IMG_Bg;
		public GWDFFEN_Accueil.GWDIMG_Titre mWD_IMG_Titre;
		public GWDFFEN_Accueil.GWDZR_Notes mWD_ZR_Notes;
		public GWDFFEN_Accueil.GWDIMG_Ajouter mWD_IMG_Ajouter;
		public GWDFFEN_Accueil.GWDIMG_Info mWD_IMG_Info;

		public GWDFFEN_Accueil()
		{
			Racine = this;
			Parent = this;
		}

		/// <summary>
		/// Remplit la liste avec une ligne par fichier .txt de gsRepNotes : son identifiant (le nom du fichier) et son titre.
		/// </summary>
		public void fWD_chargeNotes()
		{
			WDObjet vLOC_sListe;
			WDObjet vLOC_nRang;
			WDObjet vLOC_sFichier;
			WDObjet vLOC_sID;
			using (new GEN_AutoNotifieProcedure("ChargeNotes", this))
			{
				vLOC_sListe = new WDChaine();
				vLOC_nRang = new WDEntier();
				vLOC_sFichier = new WDChaine();
				vLOC_sID = new WDChaine();
				// The list is cleared first so that a reload does not repeat rows already shown.
				APIChampZR.GEN_ZoneRepeteeSupprimeTout(Racine.mWD_ZR_Notes);
				// The result is one string with one file per line. The loop below reads it line by
				// line, splitting on \r\n.
				vLOC_sListe.SetValeur(APIFichier.GEN_FListeFichier(GWDPPhone7_Notes.vWD_gsRepNotes.OpPlus("/*.txt").GetString(), 2));
				vLOC_nRang.SetValeur(1);
				vLOC_sFichier.SetValeur(APIChaine.GEN_ExtraitChaine(vLOC_sListe, vLOC_nRang.GetInt(), new WDChaine("\r\n"), 0));
				while (vLOC_sFichier.OpDiff("") && vLOC_sFichier.OpDiff("\u0004"))
				{
					// The ID must be the file name without .txt, because the next line turns it
					// back into a path with fWD_donneCheminFichierNote and stores it in ATT_ID.
					vLOC_sID.SetValeur(APIFichier.GEN_FExtraitChemin(vLOC_sFichier.GetString(), 4));
					// Each row reads its whole file only to take the title before gsSep.
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Notes, vLOC_sID,
						GWDCPCOL_ProceduresGlobales.fWD_donneTitre(APIFichier.GEN_FChargeTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierNote(vLOC_sID).GetString())));
					vLOC_nRang.vOpInc();
					vLOC_sFichier.SetValeur(APIChaine.GEN_ExtraitChaine(vLOC_sListe, vLOC_nRang.GetInt(), new WDChaine("\r\n"), 0));
				}
			}
		}

		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Accueil";
			// The base runs first. fWD_chargeNotes fills Racine.mWD_ZR_Notes, so the controls must
			// already exist when this block runs.
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			// This is the only call to fWD_chargeNotes in this class.
			Racine.fWD_chargeNotes();
			return new WDVoid("");
		}

		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("ChargeNotes", "fWD_chargeNotes");
		}

		protected override void GEN_vCreeChamp()
		{
			mWD_IMG_Bg = new GWDIMG_Bg();
			mWD_IMG_Titre = new GWDIMG_Titre();
			mWD_ZR_Notes = new GWDZR_Notes();
			mWD_IMG_Ajouter = new GWDIMG_Ajouter();
			mWD_IMG_Info = new GWDIMG_Info();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Accueil";
			GEN_Type = 1;
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			GEN_SetTailleTotale(320, 533);
			mWD_IMG_Bg.Racine = Racine;
			mWD_IMG_Bg.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Bg);
			mWD_IMG_Titre.Racine = Racine;
			mWD_IMG_Titre.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Titre);
			mWD_ZR_Notes.Racine = Racine;
			mWD_ZR_Notes.GEN_Parent = this;
			GEN_AjouteChamp(mWD_ZR_Notes);
			mWD_IMG_Ajouter.Racine = Racine;
			mWD_IMG_Ajouter.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Ajouter);
			mWD_IMG_Info.Racine = Racine;
			mWD_IMG_Info.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Info);
		}

		public class GWDIMG_Bg : WDImage
		{
			public GWDFFEN_Accueil Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "IMG_Bg";
				GEN_Type = 30001;
				GEN_SetPositionInitiale(0, 0);
				GEN_SetTailleInitiale(320, 533);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\bg.png");
			}
		}

		public class GWDIMG_Titre : WDImage
		{
			public GWDFFEN_Accueil Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "IMG_Titre";
				GEN_Type = 30001;
				GEN_SetPositionInitiale(0, 4);
				GEN_SetTailleInitiale(320, 45);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\titre.png");
			}
		}

		/// <summary>
		/// Une ligne par note : ATT_ID (le nom du fichier, sans champ) et ATT_Titre (affiché par LIB_Titre).
		/// </summary>
		public class GWDZR_Notes : WDZoneRepetee
		{
			public GWDFFEN_Accueil Racine;

			protected override ItemZR GEN_vCreeItemZR()
			{
				return new GWDZR_Notes_ITEM(this);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "ZR_Notes";
				GEN_Type = 30;
				GEN_SetPositionInitiale(0, 55);
				// Spans y = 55 to 465 (55 + 410), below the banner that ends at 49 and above the
				// buttons at 471.
				GEN_SetTailleInitiale(320, 410);
				// Rows are 50 px tall. Within each row, LIB_Titre fills y = 10 to 40 and
				// IMG_Supprimer fills y = 1 to 49.
				GEN_HauteurLigne = 50;
				GEN_DeclareAttribut("ATT_ID", "", WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_Titre", "LIB_Titre", WDObjet.EPROPRIETE.PropValeur);
				_ActiveEcoute();
			}

			/// <summary>
			/// Toucher une ligne ouvre sa note dans FEN_Edition (l'icône de suppression garde son toucher pour elle).
			/// </summary>
			protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Notes";
				base.GEN_vPCODE_Selection(pcode);
				// Passes the selected row's ATT_ID as FEN_Edition's only parameter.
				APIIHMCore.GEN_OuvreFille("FEN_Edition", new WDObjet[] { GEN_GetAttributParNom("ATT_ID") });
				return new WDVoid("GEN_vPCODE_Selection");
			}

			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Selection();
			}

			public class GWDZR_Notes_ITEM : ItemZR
			{
				private GWDZR_Notes Parent;
				public GWDLIB_Titre mWD_LIB_Titre = new GWDLIB_Titre();
				public GWDIMG_Supprimer mWD_IMG_Supprimer = new GWDIMG_Supprimer();

				public GWDZR_Notes_ITEM(GWDZR_Notes Parent) : base(Parent)
				{
					this.Parent = Parent;
				}

				protected override void GEN_vInitialiserSousObjets()
				{
					mWD_LIB_Titre.Racine = Parent.Racine;
					mWD_LIB_Titre.GEN_Parent = this;
					GEN_AjouteChamp(mWD_LIB_Titre);
					mWD_IMG_Supprimer.Racine = Parent.Racine;
					// Only IMG_Supprimer gets the typed Parent, because its click handler reads
					// ATT_ID from this row.
					mWD_IMG_Supprimer.Parent = this;
					mWD_IMG_Supprimer.GEN_Parent = this;
					GEN_AjouteChamp(mWD_IMG_Supprimer);
				}

				public class GWDLIB_Titre : WDLibelle
				{
					public GWDFFEN_Accueil Racine;

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_Nom = "LIB_Titre";
						GEN_Type = 3;
						GEN_SetPositionInitiale(12, 10);
						GEN_SetTailleInitiale(244, 30);
					}
				}

				/// <summary>
				/// Demande la suppression de la note dans FEN_Confirmation.
				/// </summary>
				public class GWDIMG_Supprimer : WDImage
				{
					public GWDFFEN_Accueil Racine;
					public GWDZR_Notes_ITEM Parent;

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_Nom = "IMG_Supprimer";
						GEN_Type = 30001;
						GEN_SetPositionInitiale(266, 1);
						GEN_SetTailleInitiale(48, 48);
						GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\supprimer.png");
						_ActiveEcoute();
					}

					protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
					{
						pcode.GEN_Libelle = "Clic sur IMG_Supprimer ( ZR_Notes )";
						base.GEN_vPCODE_Clic(pcode);
						// Reads ATT_ID through the row item, so the ID passed is that of the
						// icon's own row.
						APIIHMCore.GEN_OuvreFille("FEN_Confirmation", new WDObjet[] { Parent.GEN_GetAttributParNom("ATT_ID") });
						return new WDVoid("GEN_vPCODE_Clic");
					}

					protected void _ActiveEcoute()
					{
						GEN_ActiveEvenement_Clic();
					}
				}
			}
		}

		/// <summary>
		/// Nouvelle note : FEN_Edition avec l'identifiant 0.
		/// </summary>
		public class GWDIMG_Ajouter : WDImage
		{
			public GWDFFEN_Accueil Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "IMG_Ajouter";
				GEN_Type = 30001;
				// The two 48 px buttons sit at x = 98 to 146 and x = 174 to 222, leaving 98 px on
				// each side of the 320 px window.
				GEN_SetPositionInitiale(98, 471);
				GEN_SetTailleInitiale(48, 48);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\ajouter.png");
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Ajouter";
				base.GEN_vPCODE_Clic(pcode);
				// IDDisponible starts from 1, so 0 never names a stored note.
				APIIHMCore.GEN_OuvreFille("FEN_Edition", new WDObjet[] { new WDEntier(0) });
				return new WDVoid("GEN_vPCODE_Clic");
			}

			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}
		}

		public class GWDIMG_Info : WDImage
		{
			public GWDFFEN_Accueil Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "IMG_Info";
				GEN_Type = 30001;
				GEN_SetPositionInitiale(174, 471);
				GEN_SetTailleInitiale(48, 48);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\info.png");
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Info";
				base.GEN_vPCODE_Clic(pcode);
				APIIHMCore.GEN_OuvreFille("FEN_APropos", new WDObjet[0]);
				return new WDVoid("GEN_vPCODE_Clic");
			}

			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}
		}
	}
}
