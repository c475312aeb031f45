/*
 * Builds a 320 by 533 confirmation window that asks whether to delete a note and acts on the
 * answer. The window's global declarations take the note identifier from the first opening
 * parameter and store it in vWD_gnID. GEN_vCreeChamp creates the four controls, and
 * GEN_vInitialiserObjet sizes the window and attaches each control with Racine and Parent pointing
 * back at it. The background image and the question label are passive, and only the two button
 * images enable a click. A click on IMG_Annuler just closes the window, while a click on
 * IMG_Valider passes Parent.vWD_gnID to fWD_supprimeNote and, only when that returns true, shows a
 * message, reloads the notes on FEN_Accueil and closes.
 */
namespace GenerationPhone7
{
	using GARRIRO.Public.Core;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.IHM.ChampImage;
	using GARRIRO.Public.IHM.ChampLibelle;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.WL;
	using GARRIRO.Public.WL.IHMCore;
	
	/// <summary>
	/// Window class whose fields hold the four controls and the note identifier that the
	/// IMG_Valider click handler reads through its Parent reference.
	/// </summary>
	public class GWDFFEN_Confirmation : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		/// <summary>
		/// Racine and Parent both refer to the window itself once the constructor has run; child
		/// controls copy Racine so they can report it as their GEN_Fenetre.
		/// </summary>
		public GenerationPhone7.GWDFFEN_Confirmation Racine;
		public GenerationPhone7.GWDFFEN_Confirmation Parent;
		public GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Bg mWD_IMG_Bg;
		public GenerationPhone7.GWDFFEN_Confirmation.GWDLIB_Titre3 mWD_LIB_Titre3;
		public GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Annuler mWD_IMG_Annuler;
		public GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Valider mWD_IMG_Valider;
		/// <summary>
		/// Note identifier received at opening, or null when the window is opened without
		/// parameters; it is read only when IMG_Valider is clicked.
		/// </summary>
		public GARRIRO.Public.Core.Types.WDObjet vWD_gnID;
		public GWDFFEN_Confirmation()
		{
			Racine = this;
			Parent = this;
		}
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, GARRIRO.Public.Core.Types.WDObjet[] WD_tabParam)
		{
			// Names this code block in the running context pcode before the base declarations run.
			pcode.GEN_Libelle = "Déclarations globales de FEN_Confirmation";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			// iLG stays 0 when WD_tabParam is null, so a null array and an empty array both take
			// the else branch and leave gnID null. For example, opening with the parameters (7,
			// "x") gives iLG = 2 and gnID = 7, and the second parameter is ignored.
			int iLG = 0;
			if (WD_tabParam != null)
			{
				iLG = WD_tabParam.Length;
			}
			if (0 < iLG)
			{
				vWD_gnID = WD_tabParam[0];
			}
			else
			{
				vWD_gnID = (GARRIRO.Public.Core.Types.WDObjet)null;
			}
			// Publishes the current vWD_gnID object under the name gnID so that it can be reached
			// by that name as a window global.
			base.GEN_AjouteVariableGlobale("gnID", (GARRIRO.Public.Core.Types.WDObjet)vWD_gnID);
			return new GARRIRO.Public.Core.Types.WDVoid("");
		}
		/// <summary>
		/// No procedures are declared for this window.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			
		}
		protected void _ActiveEcoute()
		{
		}
		/// <summary>
		/// Only instantiates the four controls. GEN_vInitialiserObjet dereferences these fields, so
		/// it relies on this method having run first.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_IMG_Bg = new GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Bg();
			mWD_LIB_Titre3 = new GenerationPhone7.GWDFFEN_Confirmation.GWDLIB_Titre3();
			mWD_IMG_Annuler = new GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Annuler();
			mWD_IMG_Valider = new GenerationPhone7.GWDFFEN_Confirmation.GWDIMG_Valider();
		}
		protected override void GEN_vInitialiserObjet()
		{
			base.GEN_QUID = 1293770564ul;
			base.GEN_CheckSum = "778353063";
			base.GEN_Nom = "FEN_Confirmation";
			base.GEN_Type = 1;
			this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)37, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
			this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)38, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
			base.GEN_OrientationSupportee = 0;
			base.GEN_AscenseursAuto = true;
			base.GEN_SetModeOuverture(3);
			// The total size matches IMG_Bg exactly (320 by 533 at 0,0), so the background image
			// covers the whole window surface.
			base.GEN_SetTailleTotale(320, 533);
			_ActiveEcoute();
			// Each control gets Racine and Parent before it is added. Its own initialisation
			// copies Racine into GEN_Fenetre, and IMG_Valider later reads gnID through Parent, so
			// dropping these assignments leaves those references null.
			mWD_IMG_Bg.Racine = Racine;
			mWD_IMG_Bg.Parent = this;
			mWD_IMG_Bg.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_Bg);
			mWD_LIB_Titre3.Racine = Racine;
			mWD_LIB_Titre3.Parent = this;
			mWD_LIB_Titre3.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_LIB_Titre3);
			mWD_IMG_Annuler.Racine = Racine;
			mWD_IMG_Annuler.Parent = this;
			mWD_IMG_Annuler.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_Annuler);
			mWD_IMG_Valider.Racine = Racine;
			mWD_IMG_Valider.Parent = this;
			mWD_IMG_Valider.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_Valider);
		}
		/// <summary>
		/// Full-window background image with no click handling, because its _ActiveEcoute is empty.
		/// </summary>
		public class GWDIMG_Bg : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GenerationPhone7.GWDFFEN_Confirmation Racine;
			public GenerationPhone7.GWDFFEN_Confirmation Parent;
			public GWDIMG_Bg()
			{
				
			}
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1309433064ul;
				base.GEN_CheckSum = "772863353";
				base.GEN_Nom = "IMG_Bg";
				base.GEN_Type = 30001;
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)37, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)38, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(0, 0);
				base.GEN_SetTailleInitiale(320, 533);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)55, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(1));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)12, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_SetStyleLibelle("Segoe WP", (double)-11.0, 4278190081u, false, false, false, -1, 0, 0);
				// The image comes from a hard-coded absolute path string, so moving the images
				// folder means editing this value; the two button images are set up the same way.
				base.GEN_ValeurInitiale = (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\bg.png");
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)13, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(3));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)17, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(-16777216));
				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Static label that holds the confirmation question, which asks whether the user is sure
		/// about deleting this note.
		/// </summary>
		public class GWDLIB_Titre3 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GenerationPhone7.GWDFFEN_Confirmation Racine;
			public GenerationPhone7.GWDFFEN_Confirmation Parent;
			public GWDLIB_Titre3()
			{
				
			}
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1336411864ul;
				base.GEN_CheckSum = "773130869";
				base.GEN_Nom = "LIB_Titre3";
				base.GEN_Type = 3;
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)37, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)38, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				// Placing the label at x 12 with a width of 296 leaves a 12-pixel margin on each
				// side of the 320-wide window. Its bottom edge at 195 + 90 = 285 sits 5 pixels
				// above the buttons at y 290.
				base.GEN_SetPositionInitiale(12, 195);
				base.GEN_SetTailleInitiale(296, 90);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)55, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(2));
				base.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("Êtes vous certain de vouloir supprimer cette note?");
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)15, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(1));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)14, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(1));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)17, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(-16777216));
				base.GEN_TypeSaisie = 0;
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)27, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(0));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)20, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(8404992));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)18, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("Segoe WP"));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)19, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(-11));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)23, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDBooleen(false));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)24, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDBooleen(false));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)25, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDBooleen(false));
				_ActiveEcoute();
			}
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Cancel button image that closes the window without calling any note procedure.
		/// </summary>
		public class GWDIMG_Annuler : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GenerationPhone7.GWDFFEN_Confirmation Racine;
			public GenerationPhone7.GWDFFEN_Confirmation Parent;
			public GWDIMG_Annuler()
			{
				
			}
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1767604664ul;
				base.GEN_CheckSum = "777445129";
				base.GEN_Nom = "IMG_Annuler";
				base.GEN_Type = 30001;
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)37, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)38, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				// The two buttons are placed symmetrically: IMG_Valider spans x 83 to 131 and this
				// one spans 189 to 237, so the pair is centred on x 160, half the window width.
				base.GEN_SetPositionInitiale(189, 290);
				base.GEN_SetTailleInitiale(48, 48);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)55, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(3));
				base.GEN_SetAncrage(500, 1000, 1000, 1000, 5);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)12, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("Annuler"));
				base.GEN_SetStyleLibelle("Segoe WP", (double)-11.0, 4278190081u, false, false, false, -1, 0, 0);
				base.GEN_ValeurInitiale = (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\annuler.png");
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)13, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(6));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)17, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(-16777216));
				_ActiveEcoute();
			}
			/// <summary>
			/// Click handler for this image; _ActiveEcoute below enables the click event during
			/// initialisation.
			/// </summary>
			protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Annuler";
				base.GEN_vPCODE_Clic(pcode);
				// GEN_Ferme is called with no argument, and gnID is left untouched.
				GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
				return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Clic");
			}
			/// <summary>
			/// Unlike IMG_Bg and the label, this control turns on its click event during
			/// initialisation.
			/// </summary>
			protected void _ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// Confirm button image, the only control in the window that acts on gnID.
		/// </summary>
		public class GWDIMG_Valider : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GenerationPhone7.GWDFFEN_Confirmation Racine;
			public GenerationPhone7.GWDFFEN_Confirmation Parent;
			public GWDIMG_Valider()
			{
				
			}
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1847527164ul;
				base.GEN_CheckSum = "778244629";
				base.GEN_Nom = "IMG_Valider";
				base.GEN_Type = 30001;
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)37, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)38, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(83, 290);
				base.GEN_SetTailleInitiale(48, 48);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)55, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(4));
				base.GEN_SetAncrage(500, 1000, 1000, 1000, 5);
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)12, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine(""));
				base.GEN_SetStyleLibelle("Segoe WP", (double)-11.0, 4278190081u, false, false, false, -1, 0, 0);
				base.GEN_ValeurInitiale = (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\valider.png");
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)13, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(6));
				this.SetPropriete((GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE)17, (GARRIRO.Public.Core.Types.WDObjet)new GARRIRO.Public.Core.Types.WDEntier(-16777216));
				_ActiveEcoute();
			}
			/// <summary>
			/// Click handler that asks for the deletion and closes the window only when the call
			/// reports success.
			/// </summary>
			protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Valider";
				base.GEN_vPCODE_Clic(pcode);
				// gnID is read through Parent, which the window sets in GEN_vInitialiserObjet. The
				// result is compared with OpEgal(true), so any other result, including false,
				// skips the whole block and the window stays open with no message.
				if (GenerationPhone7.GWDCPCOL_ProceduresGlobales.fWD_supprimeNote(Parent.vWD_gnID).OpEgal((bool)true))
				{
					// The steps run in a fixed order: the message shows first, then
					// fWD_chargeNotes runs on the project's FEN_Accueil instance, and only after
					// that does this window close.
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Info((object)"Note supprimée", new object[0]);
					GenerationPhone7.GWDPPhone7_Notes.ms_Project.GetGWDFFEN_Accueil().fWD_chargeNotes();
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
				}
				// Both paths return an empty WDVoid, so the outcome is visible only through the
				// message and the window closing.
				return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Clic");
			}
			/// <summary>
			/// Enables the click event, as IMG_Annuler does, so this control's click handler can
			/// run.
			/// </summary>
			protected void _ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
	}
}
