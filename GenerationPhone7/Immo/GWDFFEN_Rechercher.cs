/*
 * Drives a phone window that lists saved searches from the shared array
 * GWDPWP7_Immo.vWD_gtabRecherche and sends the user on to other windows. On initialization the
 * window does one of two things: if the array is empty it opens FEN_EditerRecherche with ID 0,
 * otherwise it fills the list ZR_Recherches through fWD_afficheRecherches. That method clears the
 * list and adds one row for each entry whose ID is not 0. Each row carries ATT_ID and ATT_Nom;
 * selecting a row opens FEN_Résultats with the matching entry, while the edit and delete images
 * pass the row's ID to FEN_EditerRecherche or FEN_Supprimer. GEN_vCreeChamp creates the fields,
 * and GEN_vInitialiserObjet then wires Racine and Parent into each one before registering it, so
 * that call order is required.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using System.Device.Location;
using System.Windows.Threading;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Contexte;
using System.Runtime.CompilerServices;
using GARRIRO.Public.WL.ChampZR;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.WL.Tableau;
using GARRIRO.Public.IHM.Menu;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7
{
    /// <summary>
    /// Window class whose fields hold the list, the banner image and the main menu; all three stay
    /// null until GEN_vCreeChamp runs.
    /// </summary>
    public class GWDFFEN_Rechercher : WDFenetre
    {
        // Objets contenus dans FEN_Rechercher

        		public GWDFFEN_Rechercher Racine, Parent;
		/// <summary>
		/// List of saved searches, filled by fWD_afficheRecherches and read back through its ATT_ID
		/// attribute.
		/// </summary>
		public GWDZR_Recherches mWD_ZR_Recherches;
		public GWDIMG_SansNom1 mWD_IMG_SansNom1;
		public GWDM_Menu mWD__Menu;

		// Fenêtre

		#region Constructeurs

		public GWDFFEN_Rechercher()
		{
			// The window is its own root and parent, so children reached through Racine or
			// Parent.Racine resolve back to this instance; the menu wiring in
			// GEN_vInitialiserObjet relies on Parent being set here.
			Racine = this;
			Parent = this;
		}

		#endregion

		/// <summary>
		/// Rebuilds the list from scratch from the shared array; initialization calls it only when
		/// the array is not empty.
		/// </summary>
		public void fWD_afficheRecherches()
		{
			// The notification name matches the one registered in GEN_vDeclareProcedures, and the
			// using block limits it to this call.
			using (ContexteExecution.GEN_AutoNotifieProcedure GEN_NOTIFICATION__AFFICHERECHERCHES = new ContexteExecution.GEN_AutoNotifieProcedure("AfficheRecherches", this))
			{
				// Clearing first keeps repeated calls from stacking duplicate rows.
				APIChampZR.GEN_ZoneRepeteeSupprimeTout(Racine.mWD_ZR_Recherches);
				// The count is taken once, before the loop starts.
				WDObjet WD_NOMBRE__OCCURRENCES = new WDEntier(APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
				WDObjet WD_COMPTEUR = new WDEntier((int) ( 1 ));
				// This is a 1-based walk: the counter starts at 1 and runs while it is at most the
				// count, so 3 entries are visited as 1, 2, 3, and with 0 entries the body never
				// runs.
				for (int WD_COMPTEUR_i1 = WD_COMPTEUR.GetInt(); (WD_COMPTEUR.OpInfEgal(WD_NOMBRE__OCCURRENCES)); WD_COMPTEUR.vOpInc())
				{
					// Entries whose ID is 0 are skipped, so no row carries ID 0; for example, IDs
					// 4, 0, 9 give two rows, 4 and 9.
					if ((((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(WD_COMPTEUR)).mWD_nID.OpDiff(0)))
					{
						// Each row gets the entry's ID and name, in that order.
						APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Recherches, new WDObjet[] {((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(WD_COMPTEUR)).mWD_nID, ((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(WD_COMPTEUR)).mWD_sNom});
					}
				}
			}
		}
		// Déclarations globales
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			// Only sets the label for this code block; no global state is declared.
			pcode.GEN_Libelle = "Déclarations globales de FEN_Rechercher";
			return new WDVoid("");
		}
		
		// Initialisation
		protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
		{
			// An empty array leaves nothing to list, so the user goes straight to the editor with
			// ID 0. An array that holds only ID-0 entries is not empty, so it takes the else
			// branch and shows an empty list.
			if ((APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche).OpEgal(0)))
			{
				APIIHMCore.GEN_OuvreFille("FEN_EditerRecherche", new WDObjet[] {new WDEntier((int) ( 0 ))});
			}
			else
			{
				Racine.fWD_afficheRecherches();
			}
			return new WDVoid("GEN_vPCODE_Initialisation");
		}
		#region Procédures Utilisateurs

		protected override void GEN_vDeclareProcedures()
		{
			// Links the procedure name used by the notification in fWD_afficheRecherches to the
			// method's name.
			GEN_DeclareProcedure("AfficheRecherches", "fWD_afficheRecherches");
		}
		#endregion

		protected void _ActiveEcoute()
		{
		}

		/// <summary>
		/// Must run before GEN_vInitialiserObjet, which dereferences all three of these fields.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			// Champs de la fenêtre
			mWD_ZR_Recherches = new GWDZR_Recherches();
			mWD_IMG_SansNom1 = new GWDIMG_SansNom1();

			// Champs du menu principal
			mWD__Menu = new GWDM_Menu();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 6050516264;
			GEN_CheckSum = "827236193";
			GEN_Nom = "FEN_Rechercher";
			GEN_Type = 1;	// Fenêtre
			SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
			SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Titre

			// Initialisation optimisée de la position/taille des sous-objets
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);

			// Empty for the window itself; it is still called in the initialization sequence, as
			// in each child class.
			_ActiveEcoute();

			// Initialiser les sous-fenêtres comme sous-objet
			mWD_ZR_Recherches.Racine = Racine;
			// Racine and Parent are set before GEN_AjouteChamp, so the child already has them
			// whenever its own initialization copies Racine into GEN_Fenetre.
			mWD_ZR_Recherches.Parent = this;
			mWD_ZR_Recherches.GEN_Parent = this;
			GEN_AjouteChamp(mWD_ZR_Recherches);


			mWD_IMG_SansNom1.Racine = Racine;
			mWD_IMG_SansNom1.Parent = this;
			mWD_IMG_SansNom1.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_SansNom1);

			// Initialiser le menu comme sous-objet
			mWD__Menu.Racine = Parent.Racine;
			// The menu's Racine, set just above from Parent.Racine, is this same window because
			// the constructor made Parent this; the menu then passes Parent.Racine on to each
			// option.
			mWD__Menu.Parent = this;
			mWD__Menu.GEN_Parent = this;
			// Registered as the main menu rather than as an ordinary field.
			GEN_AjouteMenuPrincipal(mWD__Menu);
		}

		// Code des champs

		public class GWDZR_Recherches : WDZoneRepetee
		{
			/// <summary>
			/// Both fields are filled by the window before registration; rows reach the window
			/// through Racine.
			/// </summary>
			public GWDFFEN_Rechercher Racine, Parent;

			/// <summary>
			/// Each row object is built with this list as its parent, which lets its sub-controls
			/// read this list's Racine.
			/// </summary>
			protected override ItemZR GEN_vCreeItemZR()
			{
				return new GWDZR_Recherches_ITEM(this);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 6701620564;
				GEN_CheckSum = "828111192";
				GEN_Nom = "ZR_Recherches";
				GEN_Type = 30;	// Zone répétée
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

				// Initialisation optimisée de la position/taille des sous-objets
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// Placed at y 176, just under the 174-pixel-high banner at y 0, which leaves a
				// 2-pixel gap; it is 320 wide, like the banner.
				GEN_SetPositionInitiale(0, 176);
				GEN_SetTailleInitiale(320, 355);
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 330, 1000, 1000, 10);

				// -- Gestion des lignes --
				GEN_HauteurLigne = 50;

				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));

				// Style du libellé ZR
				GEN_SetStyleLibelle(@"Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);

				// Attributs
				GEN_DeclareAttribut("ATT_ID", "LIB_i", WDObjet.EPROPRIETE.PropValeur);
				// Together with the line above, this maps ATT_ID to LIB_i's value and ATT_Nom to
				// LIB_Nom's value; the selection and click handlers look up ATT_ID by name, so the
				// string must stay in step with them.
				GEN_DeclareAttribut("ATT_Nom", "LIB_Nom", WDObjet.EPROPRIETE.PropValeur);
				_ActiveEcoute();
			}

			// Procédure locale PG
			protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Recherches";
				// The base handler runs first, then the lookup.
				base.GEN_vPCODE_Selection(pcode);

				// Searches the shared array for the entry whose ID equals the selected row's
				// ATT_ID.
				WDObjet WD_NOMBRE__OCCURRENCES = new WDEntier(APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
				WDObjet WD_COMPTEUR = new WDEntier((int) ( 1 ));
				for (int WD_COMPTEUR_i1 = WD_COMPTEUR.GetInt(); (WD_COMPTEUR.OpInfEgal(WD_NOMBRE__OCCURRENCES)); WD_COMPTEUR.vOpInc())
				{
					// No break follows a match, so if two entries shared an ID, each would open a
					// results window; with unique IDs exactly one opens, and with no match nothing
					// opens.
					if ((((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(WD_COMPTEUR)).mWD_nID.OpEgal(GEN_GetAttributParNom("ATT_ID"))))
					{
						// Passes the whole entry, not just its ID as the edit and delete images
						// do.
						APIIHMCore.GEN_OuvreFille("FEN_Résultats", new WDObjet[] {GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(WD_COMPTEUR)});
					}
				}
				return new WDVoid("GEN_vPCODE_Selection");
			}

			/// <summary>
			/// Turns on the selection event, the only event this list overrides a handler for.
			/// </summary>
			protected void _ActiveEcoute()
			{
				// Active les écoutes des contrôles sources
				GEN_ActiveEvenement_Selection();
			}

			/// <summary>
			/// One row of the list: a name label, a separator, and edit and delete images, all
			/// wired to the row as parent and to the window as root.
			/// </summary>
			public class GWDZR_Recherches_ITEM : ItemZR
			{
				private GWDZR_Recherches Parent;
				public GWDLIB_Nom mWD_LIB_Nom = new GWDLIB_Nom();
				public GWDIMG_Separateur mWD_IMG_Separateur = new GWDIMG_Separateur();
				public GWDIMG_Editer mWD_IMG_Editer = new GWDIMG_Editer();
				public GWDIMG_Supprimer mWD_IMG_Supprimer = new GWDIMG_Supprimer();

				#region Constructeurs

				/// <summary>
				/// Keeps the list as a typed Parent so the sub-controls can read its Racine.
				/// </summary>
				public GWDZR_Recherches_ITEM(GWDZR_Recherches Parent) : base(Parent) {
					this.Parent = Parent;
				}
				#endregion
				/// <summary>
				/// Each sub-control gets the window as Racine through the list, and this row as
				/// Parent; the click handlers use that Parent to read the row's ATT_ID.
				/// </summary>
				protected override void GEN_vInitialiserSousObjets()
				{
					// Initialiser les sous-objets comme sous-objet
					mWD_LIB_Nom.Racine = Parent.Racine;
					mWD_LIB_Nom.Parent = this;
					mWD_LIB_Nom.GEN_Parent = this;
					GEN_AjouteChamp(mWD_LIB_Nom);
					mWD_IMG_Separateur.Racine = Parent.Racine;
					mWD_IMG_Separateur.Parent = this;
					mWD_IMG_Separateur.GEN_Parent = this;
					GEN_AjouteChamp(mWD_IMG_Separateur);
					mWD_IMG_Editer.Racine = Parent.Racine;
					mWD_IMG_Editer.Parent = this;
					mWD_IMG_Editer.GEN_Parent = this;
					GEN_AjouteChamp(mWD_IMG_Editer);
					mWD_IMG_Supprimer.Racine = Parent.Racine;
					mWD_IMG_Supprimer.Parent = this;
					mWD_IMG_Supprimer.GEN_Parent = this;
					GEN_AjouteChamp(mWD_IMG_Supprimer);
				}

				/// <summary>
				/// Label showing the search name; it starts with placeholder text.
				/// </summary>
				public class GWDLIB_Nom : WDLibelle
				{
					public GWDFFEN_Rechercher Racine;
					public GWDZR_Recherches_ITEM Parent;

					#region Constructeurs


					#endregion

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 7116818664;
						GEN_CheckSum = "832250950";
						GEN_Nom = "LIB_Nom";
						GEN_Type = 3;	// Libellé
						SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
						SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

						// Initialisation optimisée de la position/taille des sous-objets
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// Spans x 7 to 222, stopping short of the delete icon at x 231.
						GEN_SetPositionInitiale(7, 10);
						GEN_SetTailleInitiale(215, 30);
						SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

						//Valeur initiale
						Valeur = new WDChaine("Nom de la recherche");

						SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						// -16777216 is 0xFF000000 read as a signed 32-bit int; the images use the
						// same background value.
						SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						// -16777215 is 0xFF000001 read as a signed 32-bit int, the same color
						// value given to the list's label style.
						SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
						// Active les écoutes des contrôles sources
					}
				}
				/// <summary>
				/// One-pixel line at the foot of each row.
				/// </summary>
				public class GWDIMG_Separateur : WDImage
				{
					public GWDFFEN_Rechercher Racine;
					public GWDZR_Recherches_ITEM Parent;

					#region Constructeurs


					#endregion

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 110883735264;
						GEN_CheckSum = "1870971120";
						GEN_Nom = "IMG_Separateur";
						GEN_Type = 30001;	// Image
						SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
						SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

						// Initialisation optimisée de la position/taille des sous-objets
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// y 49 with height 1 fills the last pixel row of the 50-pixel row height
						// (0 to 49); x -4 with width 320 reaches x 316.
						GEN_SetPositionInitiale(-4, 49);
						GEN_SetTailleInitiale(320, 1);
						SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

						GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\separateur.png");
						SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
						SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						_ActiveEcoute();
					}

					protected void _ActiveEcoute()
					{
						// Active les écoutes des contrôles sources
					}
				}
				public class GWDIMG_Editer : WDImage
				{
					public GWDFFEN_Rechercher Racine;
					public GWDZR_Recherches_ITEM Parent;

					#region Constructeurs


					#endregion

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 12916107164;
						GEN_CheckSum = "891377913";
						GEN_Nom = "IMG_Editer";
						GEN_Type = 30001;	// Image
						SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
						SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

						// Initialisation optimisée de la position/taille des sous-objets
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// x 274 plus width 32 ends at 306, to the right of the delete icon, which
						// ends at 263.
						GEN_SetPositionInitiale(274, 9);
						GEN_SetTailleInitiale(32, 32);
						SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 4);

						GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\ic_editer.png");
						SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
						SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						_ActiveEcoute();
					}

					// Procédure locale PG
					protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
					{
						pcode.GEN_Libelle = "Clic sur IMG_Editer ( ZR_Recherches )";
						base.GEN_vPCODE_Clic(pcode);

						// Parent is the row, so this reads the ID of the row holding the clicked
						// icon and opens the editor with it; listed rows never carry 0, so this ID
						// differs from the 0 that the new-search paths pass.
						APIIHMCore.GEN_OuvreFille("FEN_EditerRecherche", new WDObjet[] {Parent.GEN_GetAttributParNom("ATT_ID")});
						return new WDVoid("GEN_vPCODE_Clic");
					}

					/// <summary>
					/// Enables the click event handled above.
					/// </summary>
					protected void _ActiveEcoute()
					{
						// Active les écoutes des contrôles sources
						GEN_ActiveEvenement_Clic();
					}
				}
				public class GWDIMG_Supprimer : WDImage
				{
					public GWDFFEN_Rechercher Racine;
					public GWDZR_Recherches_ITEM Parent;

					#region Constructeurs


					#endregion

					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 15162667664;
						GEN_CheckSum = "914267674";
						GEN_Nom = "IMG_Supprimer";
						GEN_Type = 30001;	// Image
						SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
						SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

						// Initialisation optimisée de la position/taille des sous-objets
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// Spans x 231 to 263, leaving 11 pixels before the edit icon at 274.
						GEN_SetPositionInitiale(231, 9);
						GEN_SetTailleInitiale(32, 32);
						SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 4);

						GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\ic_supprimer.png");
						SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
						SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						_ActiveEcoute();
					}

					// Procédure locale PG
					protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
					{
						pcode.GEN_Libelle = "Clic sur IMG_Supprimer ( ZR_Recherches )";
						base.GEN_vPCODE_Clic(pcode);

						// Same row ID lookup as the edit image, sent to FEN_Supprimer instead.
						APIIHMCore.GEN_OuvreFille("FEN_Supprimer", new WDObjet[] {Parent.GEN_GetAttributParNom("ATT_ID")});
						return new WDVoid("GEN_vPCODE_Clic");
					}

					protected void _ActiveEcoute()
					{
						// Active les écoutes des contrôles sources
						GEN_ActiveEvenement_Clic();
					}
				}
			}
		}

		/// <summary>
		/// Banner image at the top of the window, 320 by 174 from the origin, above the list.
		/// </summary>
		public class GWDIMG_SansNom1 : WDImage
		{
			public GWDFFEN_Rechercher Racine, Parent;

			#region Constructeurs


			#endregion
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 603934364;
				GEN_CheckSum = "769264401";
				GEN_Nom = "IMG_SansNom1";
				GEN_Type = 30001;	// Image
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));	// Tag
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));	// Aide

				// Initialisation optimisée de la position/taille des sous-objets
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(0, 0);
				GEN_SetTailleInitiale(320, 174);
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

				GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\banniere.png");
				SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}

			protected void _ActiveEcoute()
			{
				// Active les écoutes des contrôles sources
			}
		}

		/// <summary>
		/// Main menu with three button options, each opening another window when chosen.
		/// </summary>
		public class GWDM_Menu : WDMenuPrincipal
		{
			public GWDFFEN_Rechercher Racine;
			public GWDFFEN_Rechercher Parent;

			public GWDMOPT_Nouvelle_Recherche mWD_OPT_Nouvelle_Recherche = new GWDMOPT_Nouvelle_Recherche();
			public GWDMOPT_Rechercher mWD_OPT_Rechercher = new GWDMOPT_Rechercher();
			public GWDMOPT_Favoris mWD_OPT_Favoris = new GWDMOPT_Favoris();

			#region Constructeurs


			#endregion
			/// <summary>
			/// The options read Parent.Racine, so the menu's Parent must already be set; the window
			/// sets it before registering the menu.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				// Initialiser les sous-objets comme sous-objet
				mWD_OPT_Nouvelle_Recherche.Racine = Parent.Racine;
				mWD_OPT_Nouvelle_Recherche.Parent = this;
				mWD_OPT_Nouvelle_Recherche.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Nouvelle_Recherche);
				mWD_OPT_Rechercher.Racine = Parent.Racine;
				mWD_OPT_Rechercher.Parent = this;
				mWD_OPT_Rechercher.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Rechercher);
				mWD_OPT_Favoris.Racine = Parent.Racine;
				mWD_OPT_Favoris.Parent = this;
				mWD_OPT_Favoris.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Favoris);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 442672864;
				GEN_Nom = "_Menu";
				GEN_Type = 40001;	// Menu
				GEN_VisibleInitial = true;
			}
			public class GWDMOPT_Nouvelle_Recherche : WDOptionMenuBouton
			{
				public GWDFFEN_Rechercher Racine;
				public GWDM_Menu Parent;

				#region Constructeurs


				#endregion

				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 5035156364;
					GEN_Nom = "OPT_Nouvelle_Recherche";
					GEN_Type = 40001;	// Menu
					SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\plus.png"));	// Vignette d'état
					SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Nouvelle Recherche"));	// Intitulé d'état

					GEN_EtatInitial = 0;
				}

				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Nouvelle_Recherche";
					base.GEN_vPCODE_SelectionMenu(pcode);

					// Passes ID 0, the same value the window's initialization passes when the
					// array is empty.
					APIIHMCore.GEN_OuvreFille("FEN_EditerRecherche", new WDObjet[] {new WDEntier((int) ( 0 ))});
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
			public class GWDMOPT_Rechercher : WDOptionMenuBouton
			{
				public GWDFFEN_Rechercher Racine;
				public GWDM_Menu Parent;

				#region Constructeurs


				#endregion

				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 3892599164;
					GEN_Nom = "OPT_Rechercher";
					GEN_Type = 40001;	// Menu
					SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\recherche.png"));	// Vignette d'état
					SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Rechercher"));	// Intitulé d'état

					GEN_EtatInitial = 0;
				}

				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Rechercher";
					base.GEN_vPCODE_SelectionMenu(pcode);

					// Opens a window named FEN_Rechercher, the name this window gives itself, with
					// no arguments.
					APIIHMCore.GEN_OuvreFille("FEN_Rechercher", new WDObjet[] {});
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
			public class GWDMOPT_Favoris : WDOptionMenuBouton
			{
				public GWDFFEN_Rechercher Racine;
				public GWDM_Menu Parent;

				#region Constructeurs


				#endregion

				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 4445003164;
					GEN_Nom = "OPT_Favoris";
					GEN_Type = 40001;	// Menu
					SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\étoile.png"));	// Vignette d'état
					SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Favoris"));	// Intitulé d'état

					GEN_EtatInitial = 0;
				}

				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Favoris";
					base.GEN_vPCODE_SelectionMenu(pcode);

					// Opens FEN_Favoris with no arguments.
					APIIHMCore.GEN_OuvreFille("FEN_Favoris", new WDObjet[] {});
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
		}

    }


} // namespace GenerationPhone7
