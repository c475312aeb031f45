/*
 * Builds the password start window and handles its two button clicks. The window creates its child
 * field objects, then during initialization links each one back to the window and registers it.
 * The global declarations step then runs fWD_changerTheme, which can replace the visible padlock
 * image with the value of a second image field placed above the window's top edge. Clicking OK
 * rejects an empty entry, asks a global procedure to check the password and opens FEN_MotsDePasse
 * if the check passes. Clicking reset deletes and recreates the password folder, rewrites the
 * global password file and reports the outcome.
 */
using GARRIRO.Public;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL;
using GARRIRO.Public.WL.Couleur;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.IHM;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.ChampBouton;

namespace GenerationPhone7 { 
	public class GWDFFEN_Accueil : WDFenetre {
		/// <summary>
		/// Both links point at the window itself, set in the constructor. Procedures reach sibling
		/// fields through Racine, as in Racine.mWD_IMG_Cadenas.
		/// </summary>
		public GWDFFEN_Accueil Racine;
		public GWDFFEN_Accueil Parent;

		// Champs de la fenêtre enregistrés dans des variables membres des fenêtres
		public GWDLIB_Saisissez mWD_LIB_Saisissez;// 1106517064u=LIB_Saisissez
		public GWDIMG_Cadenas mWD_IMG_Cadenas;// 1113070664u=IMG_Cadenas
		public GWDSAI_Mot_de_passe_general mWD_SAI_Mot_de_passe_general;// 1119624264u=SAI_Mot_de_passe_général
		public GWDBTN_OK mWD_BTN_OK;// 1126177864u=BTN_OK
		public GWDBTN_Reinitialiser mWD_BTN_Reinitialiser;// 1132731464u=BTN_Reinitialiser
		public GWDLIB_ATTENTION mWD_LIB_ATTENTION;// 1139285064u=LIB_ATTENTION
		/// <summary>
		/// This field is positioned so that it is never seen. Its value is the source that
		/// fWD_changerTheme copies into mWD_IMG_Cadenas.
		/// </summary>
		public GWDIMG_Cadenas_l mWD_IMG_Cadenas_l;// 4259449264u=IMG_Cadenas_l
		
		#region Constructeur (Constructeur)
		public GWDFFEN_Accueil()
		{
			Racine = this;
			Parent = this;
		}
		#endregion
		
		#region Procedures fWD_....
		/// <summary>
		/// Runs inside a notification scope named "ChangerThème", the same name registered in
		/// GEN_vDeclareProcedures. The swap happens only when the system theme value equals 2. For
		/// any other value the image from IMG_Cadenas's own initialization stays, and no branch
		/// here restores the original once it has been swapped.
		/// </summary>
		public void fWD_changerTheme()
		{
			using (new ContexteExecution.GEN_AutoNotifieProcedure("ChangerThème", this)) {
				if(APICouleur.GEN_SysTheme().OpEgal(2))
				{
					// The hidden IMG_Cadenas_l field object itself is passed as the new value, not
					// a path string.
					Racine.mWD_IMG_Cadenas.SetValeur(Racine.mWD_IMG_Cadenas_l);
				}
				
			}
		}
		#endregion
		
		#region Procedures surchargées
		/// <summary>
		/// Called for the window's global declarations. Its only work is applying the theme check
		/// once, so the padlock already matches the system theme before the user acts.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Accueil";

			Racine.fWD_changerTheme();

			return new WDVoid("");
		}
		#endregion

		#region Activation

		// Procedure d'activation de l'écoute des événements
		protected void _ActiveEcoute()
		{
		}
		
		#endregion
		#region Référence des procédures
		/// <summary>
		/// The procedure is registered by its method name as a string. Renaming fWD_changerTheme in
		/// C# will not update this string, so it must be changed by hand.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			base.GEN_DeclareProcedure("ChangerThème", "fWD_changerTheme");
		}
		#endregion
		#region Création des champs
		/// <summary>
		/// Must run before GEN_vInitialiserObjet, which dereferences every one of these fields. A
		/// field still null there would throw when its Racine is assigned.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_LIB_Saisissez = new GWDLIB_Saisissez();
			mWD_IMG_Cadenas = new GWDIMG_Cadenas();
			mWD_SAI_Mot_de_passe_general = new GWDSAI_Mot_de_passe_general();
			mWD_BTN_OK = new GWDBTN_OK();
			mWD_BTN_Reinitialiser = new GWDBTN_Reinitialiser();
			mWD_LIB_ATTENTION = new GWDLIB_ATTENTION();
			mWD_IMG_Cadenas_l = new GWDIMG_Cadenas_l();
		}
		#endregion
		#region Initialiser l'objet
		protected override void GEN_vInitialiserObjet()
		{
			// The QUID values here and in each field class repeat the identifiers noted beside the
			// field declarations, for example 1106517064u for LIB_Saisissez.
			GEN_QUID = 1099960364u;
			GEN_CheckSum = "774688532";
			GEN_Nom = "FEN_Accueil";
			GEN_Type = 1;
			SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			// The total size is 320 by 533. The buttons at y 466 with height 64 reach 530, so they
			// fit inside the 533 height.
			GEN_SetTailleTotale(320, 533);

			// The window's own _ActiveEcoute is empty, so the window itself enables no events.
			_ActiveEcoute();

			// Racine and Parent are set before GEN_AjouteChamp for every field. Each field's
			// GEN_vInitialiserObjet copies Racine into GEN_Fenetre, and the click handlers read
			// Parent, so neither link may be left null. Fields are added in creation order, which
			// matches their altitudes 1 to 7.
			mWD_LIB_Saisissez.Racine = Racine;
			mWD_LIB_Saisissez.Parent = this;
			mWD_LIB_Saisissez.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_Saisissez);

			mWD_IMG_Cadenas.Racine = Racine;
			mWD_IMG_Cadenas.Parent = this;
			mWD_IMG_Cadenas.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Cadenas);

			mWD_SAI_Mot_de_passe_general.Racine = Racine;
			mWD_SAI_Mot_de_passe_general.Parent = this;
			mWD_SAI_Mot_de_passe_general.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Mot_de_passe_general);

			mWD_BTN_OK.Racine = Racine;
			mWD_BTN_OK.Parent = this;
			mWD_BTN_OK.GEN_Parent = this;
			GEN_AjouteChamp(mWD_BTN_OK);
			mWD_BTN_Reinitialiser.Racine = Racine;
			mWD_BTN_Reinitialiser.Parent = this;
			mWD_BTN_Reinitialiser.GEN_Parent = this;
			GEN_AjouteChamp(mWD_BTN_Reinitialiser);

			mWD_LIB_ATTENTION.Racine = Racine;
			mWD_LIB_ATTENTION.Parent = this;
			mWD_LIB_ATTENTION.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_ATTENTION);

			mWD_IMG_Cadenas_l.Racine = Racine;
			mWD_IMG_Cadenas_l.Parent = this;
			mWD_IMG_Cadenas_l.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Cadenas_l);
		}
		#endregion
		#region Champs (classes)
		public class GWDLIB_Saisissez : WDLibelle
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				// GEN_Fenetre is taken from Racine, so Racine must already be set when this runs.
				GEN_Fenetre = Racine;
				GEN_QUID = 1106517064u;
				GEN_CheckSum = "769105458";
				GEN_Nom = "LIB_Saisissez";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(76, 9);
				GEN_SetTailleInitiale(234, 191);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// The message is split into two lines by a "\r" and "\n" pair, spread across the
				// concatenation.
				Valeur = new WDChaine(
"Saisissez le mot de passe général.\r" +
"\n" +
"Ce mot de passe protège tous les mots de passe contenus dans l'application."
);
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				GEN_TypeSaisie = 0;
				SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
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
		public class GWDIMG_Cadenas : WDImage
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1113070664u;
				GEN_CheckSum = "769173274";
				GEN_Nom = "IMG_Cadenas";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// IMG_Cadenas_l uses this same 54 by 67 size and x of 12. It differs only in its
				// vertical position, so the two images are interchangeable.
				GEN_SetPositionInitiale(12, 10);
				GEN_SetTailleInitiale(54, 67);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
				GEN_SetStyleLibelle("Segoe WP", -11d, 4278190081u, false, false, false, -1, 0, 0);
				// Starting image given as an absolute path. The path in IMG_Cadenas_l differs from
				// it in one folder name only.
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\Cadenas.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		public class GWDSAI_Mot_de_passe_general : WDSaisie
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1119624264u;
				GEN_CheckSum = "769236074";
				GEN_Nom = "SAI_Mot_de_passe_général";
				GEN_Type = 20001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// The entry sits at y 203, which is just under LIB_Saisissez (y 9 plus height 191
				// ends at 200). GEN_PositionZoneSaisie 10 and GEN_LargeurZoneSaisie 300 make the
				// input area span the whole field width.
				GEN_SetPositionInitiale(10, 203);
				GEN_SetTailleInitiale(300, 75);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 0;
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Mot de passe général :"));
				GEN_SetStyleLibelle("Segoe WP", -11d, 4278190081u, false, false, false, 3, 0, 0);
				GEN_SetStyleSaisie("Segoe WP", -11d, 4278190081u, false, false);
				GEN_PositionZoneSaisie = 10;
				GEN_LargeurZoneSaisie = 300;
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(12566463));

				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		public class GWDBTN_OK : WDBouton
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1126177864u;
				GEN_CheckSum = "769302522";
				GEN_Nom = "BTN_OK";
				GEN_Type = 4;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// OK starts at x 160 and is 156 wide, so it ends at 316 of the 320 width.
				// Réinitialiser starts at x 6 and also ends near 162, so the two buttons meet
				// about mid-window.
				GEN_SetPositionInitiale(160, 466);
				GEN_SetTailleInitiale(156, 64);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
				// Unlike Réinitialiser, both horizontal anchor values here are 500.
				GEN_SetAncrage(500, 1000, 500, 1000, 12);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("OK"));
				SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(5));
				SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\WinPhone 7_Btn_Std.png"));
				SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
				GEN_NbEtapesAnimation = 1;
				GEN_PositionLibelle = 4;
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				GEN_StyleSurvol_PositionLibelle = 4;
				GEN_StyleSurvol_Couleur = 4278190081u;
				GEN_StyleSurvol_NomPolice = "Segoe WP";
				GEN_StyleSurvol_Taille = -11d;
				GEN_StyleSurvol_Gras = false;
				GEN_StyleSurvol_Souligne = false;
				GEN_StyleSurvol_Italique = false;
				GEN_StyleEnfonce_PositionLibelle = 4;
				GEN_StyleEnfonce_Couleur = 4278190081u;
				GEN_StyleEnfonce_NomPolice = "Segoe WP";
				GEN_StyleEnfonce_Taille = -11d;
				GEN_StyleEnfonce_Gras = false;
				GEN_StyleEnfonce_Souligne = false;
				GEN_StyleEnfonce_Italique = false;
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();
			}
			/// <summary>
			/// The base handler runs first and its result is ignored. Every path returns a WDVoid
			/// tagged with the handler name.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur BTN_OK";

				base.GEN_vPCODE_Clic(pcode);

				#region Traitement

				// The entry is compared with a default-constructed WDChaine. On a match the user
				// sees the mandatory message and the method returns before the password check
				// runs.
				if(Parent.mWD_SAI_Mot_de_passe_general.OpEgal(new WDChaine()))
				{
					APIIHMCore.GEN_MessageBoxErreur("Le mot de passe général est obligatoire.");
					return new WDVoid("GEN_vPCODE_Clic");
				}
				// The entry field object itself is passed to the global check. The branch depends
				// only on whether the result equals false.
				if(GWDCPCOL_ProceduresGlobales.fWD_controleMotDePasseGlobal(Parent.mWD_SAI_Mot_de_passe_general).OpEgal(false))
				{
					APIIHMCore.GEN_MessageBoxErreur("Le mot de passe saisi est incorrect.");
				}
				else
				{
					// The next window is opened by its name as a string, so renaming that window
					// requires changing this literal.
					APIIHMCore.GEN_OuvreFille("FEN_MotsDePasse");
				}
				#endregion

				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute()
			{
				// Enables the click event for this button, matching its GEN_vPCODE_Clic override.
				// The label and image fields leave _ActiveEcoute empty.
				GEN_ActiveEvenement_Clic();
			}
		}
		public class GWDBTN_Reinitialiser : WDBouton
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1132731464u;
				GEN_CheckSum = "769368058";
				GEN_Nom = "BTN_Reinitialiser";
				GEN_Type = 4;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(6, 466);
				GEN_SetTailleInitiale(156, 64);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
				GEN_SetAncrage(1000, 1000, 500, 1000, 8);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Réinitialiser"));
				SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(5));
				SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\WinPhone 7_Btn_Std.png"));
				SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
				GEN_NbEtapesAnimation = 1;
				GEN_PositionLibelle = 4;
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				GEN_StyleSurvol_PositionLibelle = 4;
				GEN_StyleSurvol_Couleur = 4278190081u;
				GEN_StyleSurvol_NomPolice = "Segoe WP";
				GEN_StyleSurvol_Taille = -11d;
				GEN_StyleSurvol_Gras = false;
				GEN_StyleSurvol_Souligne = false;
				GEN_StyleSurvol_Italique = false;
				GEN_StyleEnfonce_PositionLibelle = 4;
				GEN_StyleEnfonce_Couleur = 4278190081u;
				GEN_StyleEnfonce_NomPolice = "Segoe WP";
				GEN_StyleEnfonce_Taille = -11d;
				GEN_StyleEnfonce_Gras = false;
				GEN_StyleEnfonce_Souligne = false;
				GEN_StyleEnfonce_Italique = false;
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();
			}
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur BTN_Reinitialiser";

				base.GEN_vPCODE_Clic(pcode);

				#region Traitement

				// The flag starts false and becomes true only if all three file steps succeed.
				WDObjet WD_otOk = new WDBooleen();
				WD_otOk.SetValeur(false);
				// The && chain stops at the first failing step. If deleting the folder fails, it
				// is not recreated and the password file is not written. If recreating fails, the
				// file is not written. Each case ends in the error message below.
				if(APIFichier.GEN_FRepSupprime(GWDPWP7_MotDePasse.vWD_gsRepMotsDePasse.GetString(), 1).GetBool() &&
APIFichier.GEN_FRepCree(GWDPWP7_MotDePasse.vWD_gsRepMotsDePasse.GetString()).GetBool() &&
APIFichier.GEN_FSauveTexte(GWDPWP7_MotDePasse.vWD_gsFichierMotDePasseGlobal.GetString(), new WDChaine()).GetBool())
				{
					WD_otOk.SetValeur(true);
				}
				// Both outcomes go through GEN_Info, and only the message text differs.
				if(WD_otOk.GetBool())
				{
					APIIHMCore.GEN_Info("La base des mots de passe a été réinitialisé.");
				}
				else
				{
					APIIHMCore.GEN_Info("Erreur lors de la réinitialisation.");
				}
				#endregion

				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}
		}
		public class GWDLIB_ATTENTION : WDLibelle
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1139285064u;
				GEN_CheckSum = "769433138";
				GEN_Nom = "LIB_ATTENTION";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// The warning text starts at y 295, below the entry (y 203 plus height 75 ends at
				// 278). It ends at 442, above the buttons at 466.
				GEN_SetPositionInitiale(10, 295);
				GEN_SetTailleInitiale(300, 147);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(6));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				Valeur = new WDChaine(
"ATTENTION : Si vous perdez le mot de passe général, il sera absolument impossible de récupérer le contenu des fichiers de données. \r" +
"\n" +
"Choisissez-le avec prudence."
);
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				GEN_TypeSaisie = 0;
				SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				// The font size here is -9, while the other text fields use -11.
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		public class GWDIMG_Cadenas_l : WDImage
		{
			public GWDFFEN_Accueil Racine;
			public GWDFFEN_Accueil Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 4259449264u;
				GEN_CheckSum = "801869376";
				GEN_Nom = "IMG_Cadenas_l";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// y -89 with height 67 means the image spans y -89 to -22, entirely above the
				// window's top edge. It is present only as a value source for fWD_changerTheme.
				GEN_SetPositionInitiale(12, -89);
				GEN_SetTailleInitiale(54, 67);
				// Altitude 7 is the highest in the window, matching this field's last place in the
				// add order.
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(7));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
				GEN_SetStyleLibelle("Segoe WP", -11d, 4278190081u, false, false, false, -1, 0, 0);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\light\\Cadenas.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		#endregion

	}
}
