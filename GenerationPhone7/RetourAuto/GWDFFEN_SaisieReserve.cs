/*
 * Records a reserve against one car. At opening, the first parameter becomes the car id, that
 * car's details are loaded and an empty GWDCCReserve is created. A click on the car image centres
 * a cross marker on the click point. The Photo button runs PrendrePhoto on a thread to store and
 * show a camera result. Valider copies the cross offset and the typed details into the reserve,
 * passes it to fWD_ajouteReserve, refreshes the count on the vehicle return window and closes,
 * while Annuler only closes. Nested control classes hold each control's layout and handlers and
 * reach the shared globals through Parent.
 */
using System.Text;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Public.WL.VM;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.Camera;
using GARRIRO.Public.WL.Souris;

namespace GenerationPhone7
{
	/// <summary>
	/// Window whose nested classes are its controls; during GEN_vInitialiserObjet each control gets
	/// Racine and Parent pointing back to this window.
	/// </summary>
	public class GWDFFEN_SaisieReserve : WDFenetre
	{
		/// <summary>
		/// Fenetre racine de GWDFFEN_SaisieReserve
		/// </summary>
		public GWDFFEN_SaisieReserve Racine;
		/// <summary>
		/// Fenetre parent de GWDFFEN_SaisieReserve
		/// </summary>
		public GWDFFEN_SaisieReserve Parent;
		/// <summary>
		/// Control instances are created in GEN_vCreeChamp and linked to the window in
		/// GEN_vInitialiserObjet, so they are null until GEN_vCreeChamp has run.
		/// </summary>
		public GWDLIB_Saisie_d_une_reserve mWD_LIB_Saisie_d_une_reserve;
		public GWDLIB_Indiquez_sur_le_schema mWD_LIB_Indiquez_sur_le_schema;
		public GWDIMG_VOiture mWD_IMG_Voiture;
		public GWDIMG_Croix mWD_IMG_Croix;
		public GWDSAI_Details mWD_SAI_Details;
		public GWDBTN_Valider mWD_BTN_Valider;
		public GWDBTN_Annuler mWD_BTN_Annuler;
		public GWDBTN_Photo mWD_BTN_Photo;
		public GWDIMG_Reserve mWD_IMG_Reserve;
		/// <summary>
		/// Car id taken from the first opening parameter, or null if none was passed; it is read
		/// while the globals are declared and again by BTN_Valider when saving.
		/// </summary>
		public WDObjet vWD_gnIdCar;
		/// <summary>
		/// Dynamic GWDCCVoiture instance, filled from fWD_infoVoiture for gnIdCar when the globals
		/// are declared.
		/// </summary>
		public WDObjet vWD_gpclCar;
		/// <summary>
		/// The reserve being built: fWD_prendrePhoto sets its photo, and BTN_Valider sets its
		/// position and description before handing it on.
		/// </summary>
		public WDObjet vWD_gclReserve;

		/// <summary>
		/// Both links point at the window itself, so every Parent.x and Racine.x in
		/// fWD_prendrePhoto and in the nested classes reads this instance's own fields.
		/// </summary>
		public GWDFFEN_SaisieReserve()
		{
			Racine = this;
			Parent = this;
		}

		/// <summary>
		/// Procedure started by name from BTN_Photo's thread; it stores the camera result in the
		/// reserve's photo member, then displays that member in IMG_Reserve.
		/// </summary>
		public void fWD_prendrePhoto()
		{
			// The using block brackets the body with a context named PrendrePhoto and disposes of
			// it on exit, including when the camera call throws.
			using( new ContexteExecution.GEN_AutoNotifieProcedure( "PrendrePhoto", this ) )
			{
				// Code de la procédure
				( (GWDCCReserve)Parent.vWD_gclReserve.GetValeur() ).mWD_m_sPhoto.SetValeur( APICamera.GEN_VideoLanceAppli( 2 ) );
				// Runs after the reserve has been updated and reads the member back, so
				// IMG_Reserve and m_sPhoto hold the same value.
				Racine.mWD_IMG_Reserve.SetValeur( ( (GWDCCReserve)Parent.vWD_gclReserve.GetValeur() ).mWD_m_sPhoto );
			}
		}
		/// <summary>
		/// Declares the globals in a fixed order: gnIdCar first because gpclCar's loader reads it,
		/// then gpclCar, then a fresh gclReserve, each registered under its own name.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales( PCodeEnCours pcode, WDObjet[] WD_tabParam )
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_SaisieReserve";
			// Variables globales de la fenêtre
			base.GEN_vPCODE_DeclarationGlobales( pcode, WD_tabParam );
			// A null parameter array counts as length zero, so opening the window without
			// parameters does not throw here.
			int	WD_tabParamLength;
			if( WD_tabParam != null )
			{
				WD_tabParamLength = WD_tabParam.Length;
			}
			else
			{
				WD_tabParamLength = 0;
			}
			// Only the first parameter is used and any extra ones are ignored; with none, gnIdCar
			// is null and that null is still passed to fWD_infoVoiture.
			if( 0 < WD_tabParamLength  )
			{
				vWD_gnIdCar = WD_tabParam[ 0 ];
			}
			else
			{
				vWD_gnIdCar = null;
			}
			base.GEN_AjouteVariableGlobale( "gnIdCar", vWD_gnIdCar );
			// Parent is this window, so Parent.vWD_gnIdCar is the id assigned just above; placing
			// this before that assignment would read the field before it is set.
			vWD_gpclCar = new WDInstanceDynamique( typeof( GWDCCVoiture ) );
			vWD_gpclCar.SetValeur( GWDCPCOL_RetourAuto.fWD_infoVoiture( Parent.vWD_gnIdCar ) );
			base.GEN_AjouteVariableGlobale( "gpclCar", vWD_gpclCar );
			// A new GWDCCReserve is built on each declaration, so every opening of the window
			// starts from an empty reserve.
			vWD_gclReserve = new WDInstance( new GWDCCReserve() );
			base.GEN_AjouteVariableGlobale( "gclReserve", vWD_gclReserve );

			return new WDVoid( "" );
		}

		/// <summary>
		/// Registers the name PrendrePhoto for fWD_prendrePhoto; BTN_Photo launches it through the
		/// string FEN_SaisieReserve.PrendrePhoto, so renaming either side breaks that lookup.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure( "PrendrePhoto", "fWD_prendrePhoto" );
		}

		/// <summary>
		/// Activation de l'écoute des événements du panel racine
		/// </summary>
		protected void _ActiveEcoute()
		{
		}

		/// <summary>
		/// Création des champs (internes)
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			// Only instantiates the controls; linking and registration happen in
			// GEN_vInitialiserObjet, which dereferences these fields.
			mWD_LIB_Saisie_d_une_reserve = new GWDLIB_Saisie_d_une_reserve();
			mWD_LIB_Indiquez_sur_le_schema = new GWDLIB_Indiquez_sur_le_schema();
			mWD_IMG_Voiture = new GWDIMG_VOiture();
			mWD_IMG_Croix = new GWDIMG_Croix();
			mWD_SAI_Details = new GWDSAI_Details();
			mWD_BTN_Valider = new GWDBTN_Valider();
			mWD_BTN_Annuler = new GWDBTN_Annuler();
			mWD_BTN_Photo = new GWDBTN_Photo();
			mWD_IMG_Reserve = new GWDIMG_Reserve();
		}

		/// <summary>
		/// Initialisation de l'objet
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 15417104664;
			GEN_CheckSum = "717711783";
			GEN_Nom = "FEN_SaisieReserve";
			GEN_Type = 1;
			SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
			SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
			GEN_OrientationSupportee = 0x2;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture( 0x3 );
			// The window height fits the lowest controls: BTN_Valider and BTN_Annuler start at y
			// 485 and are 48 high, and 485 + 48 = 533.
			GEN_SetTailleTotale( 320, 533 );
			SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( 0 ) );

			// The window's own _ActiveEcoute is empty, so it handles no events itself; all clicks
			// are handled by the controls that enable them.
			_ActiveEcoute();
			// For each control, Racine and Parent are set before GEN_AjouteChamp, because the
			// control's initialisation copies Racine into GEN_Fenetre and its click handlers
			// dereference Parent.
			mWD_LIB_Saisie_d_une_reserve.Racine = Racine;
			mWD_LIB_Saisie_d_une_reserve.Parent = this;
			mWD_LIB_Saisie_d_une_reserve.GEN_Parent = this;
			GEN_AjouteChamp( mWD_LIB_Saisie_d_une_reserve );
			mWD_LIB_Indiquez_sur_le_schema.Racine = Racine;
			mWD_LIB_Indiquez_sur_le_schema.Parent = this;
			mWD_LIB_Indiquez_sur_le_schema.GEN_Parent = this;
			GEN_AjouteChamp( mWD_LIB_Indiquez_sur_le_schema );
			mWD_IMG_Voiture.Racine = Racine;
			mWD_IMG_Voiture.Parent = this;
			mWD_IMG_Voiture.GEN_Parent = this;
			GEN_AjouteChamp( mWD_IMG_Voiture );
			mWD_IMG_Croix.Racine = Racine;
			mWD_IMG_Croix.Parent = this;
			mWD_IMG_Croix.GEN_Parent = this;
			GEN_AjouteChamp( mWD_IMG_Croix );
			mWD_SAI_Details.Racine = Racine;
			mWD_SAI_Details.Parent = this;
			mWD_SAI_Details.GEN_Parent = this;
			GEN_AjouteChamp( mWD_SAI_Details );
			mWD_BTN_Valider.Racine = Racine;
			mWD_BTN_Valider.Parent = this;
			mWD_BTN_Valider.GEN_Parent = this;
			GEN_AjouteChamp( mWD_BTN_Valider );
			mWD_BTN_Annuler.Racine = Racine;
			mWD_BTN_Annuler.Parent = this;
			mWD_BTN_Annuler.GEN_Parent = this;
			GEN_AjouteChamp( mWD_BTN_Annuler );
			mWD_BTN_Photo.Racine = Racine;
			mWD_BTN_Photo.Parent = this;
			mWD_BTN_Photo.GEN_Parent = this;
			GEN_AjouteChamp( mWD_BTN_Photo );
			mWD_IMG_Reserve.Racine = Racine;
			mWD_IMG_Reserve.Parent = this;
			mWD_IMG_Reserve.GEN_Parent = this;
			GEN_AjouteChamp( mWD_IMG_Reserve );
		}

		/// <summary>
		/// Title label with fixed text in white, placed on the top row of the window.
		/// </summary>
		public class GWDLIB_Saisie_d_une_reserve : WDLibelle
		{
			/// <summary>
			/// Fenetre racine de GWDLIB_Saisie_d_une_reserve
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDLIB_Saisie_d_une_reserve
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			/// <summary>
			/// Altitudes run from 1 to 9 across the nine controls in creation order, and this label
			/// takes 1.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				// GEN_Fenetre comes from Racine, which the window assigns before registering the
				// control; if it were unset, this would copy null.
				GEN_Fenetre = Racine;
				GEN_QUID = 15736209264;
				GEN_CheckSum = "715254233";
				GEN_Nom = "LIB_Saisie_d_une_réserve";
				GEN_Type = 3;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 0, 0 );
				GEN_SetTailleInitiale( 335, 30 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x1 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 0 );
				Valeur = ( new WDChaine( "Saisie d'une réserve")  );
				SetPropriete( EPROPRIETE.PropCadrageHorizontal, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCadrageVertical, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( -0x1000000 ) );
				GEN_TypeSaisie = 0;
				SetPropriete( EPROPRIETE.PropMasqueSaisie, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCouleur, (WDObjet)new WDEntier( 0xffffff ) );
				SetPropriete( EPROPRIETE.PropPoliceNom, (WDObjet)( new WDChaine( "Segoe WP")  ) );
				SetPropriete( EPROPRIETE.PropPoliceTaille, (WDObjet)new WDEntier( -11 ) );
				SetPropriete( EPROPRIETE.PropPoliceGras, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceItalique, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceSouligne, (WDObjet)new WDBooleen( false ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Instruction label under the title, asking the user to mark the spot on the picture,
		/// describe it and optionally add a photo.
		/// </summary>
		public class GWDLIB_Indiquez_sur_le_schema : WDLibelle
		{
			/// <summary>
			/// Fenetre racine de GWDLIB_Indiquez_sur_le_schema
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDLIB_Indiquez_sur_le_schema
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 15776641564;
				GEN_CheckSum = "715658568";
				GEN_Nom = "LIB_Indiquez_sur_le_schéma";
				GEN_Type = 3;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 0, 35 );
				GEN_SetTailleInitiale( 318, 60 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x2 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 8 );
				Valeur = ( new WDChaine( "Indiquez sur le schéma l'emplacement du problème et saisissez une description. Vous pouvez également ajouter une photo.")  );
				SetPropriete( EPROPRIETE.PropCadrageHorizontal, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCadrageVertical, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( -0x1000000 ) );
				GEN_TypeSaisie = 0;
				SetPropriete( EPROPRIETE.PropMasqueSaisie, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropCouleur, (WDObjet)new WDEntier( 0xffffff ) );
				SetPropriete( EPROPRIETE.PropPoliceNom, (WDObjet)( new WDChaine( "Segoe WP")  ) );
				SetPropriete( EPROPRIETE.PropPoliceTaille, (WDObjet)new WDEntier( -7 ) );
				SetPropriete( EPROPRIETE.PropPoliceGras, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceItalique, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceSouligne, (WDObjet)new WDBooleen( false ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Car picture whose clicks place the cross marker; its position is also the origin for the
		/// offsets saved by BTN_Valider.
		/// </summary>
		public class GWDIMG_VOiture : WDImage
		{
			/// <summary>
			/// Fenetre racine de GWDIMG_VOiture
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDIMG_VOiture
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			/// <summary>
			/// Sets the initial picture from a file path and the image mode, then enables clicks
			/// through _ActiveEcoute.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 15918721064;
				GEN_CheckSum = "717081687";
				GEN_Nom = "IMG_Voiture";
				GEN_Type = 30001;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 5, 95 );
				GEN_SetTailleInitiale( 310, 210 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x3 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 0 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "")  ) );
				GEN_SetStyleLibelle( "Segoe WP", -11, 0xffffff, false, false, false, -1, 0x0, 0x0 );
				GEN_ValeurInitiale = ( new WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\stock-photo-sports-car-top-view-original-car-design-62244202.jpg")  );
				SetPropriete( EPROPRIETE.PropImageMode, (WDObjet)new WDEntier( 0x6 ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( -0x1000000 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
				// Turns on click handling; only the controls that enable it here (the car image
				// and the three buttons) override GEN_vPCODE_Clic.
				GEN_ActiveEvenement_Clic();
			}

			/// <summary>
			/// Moves IMG_Croix so that its centre lands on the click, treating the mouse position
			/// as relative to this image.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Clic( PCodeEnCours pcode )
			{
				pcode.GEN_Libelle = "Clic sur IMG_Voiture";
				base.GEN_vPCODE_Clic( pcode );
				// Example: mouse X 100 plus image X 5, minus half of the 24-pixel cross width
				// (12), gives 93, so the cross spans 93 to 117 and is centred on 105.
				Parent.mWD_IMG_Croix.SetPropriete( EPROPRIETE.PropX, ( APISouris.GEN_SourisPosX().OpPlus( GetPropriete( EPROPRIETE.PropX ) ) ).OpMoins( Parent.mWD_IMG_Croix.GetPropriete( EPROPRIETE.PropLargeur ).OpDiv( 2 ) ) );
				// Same for Y: mouse Y 50 plus image Y 95, minus half of the 24-pixel cross height
				// (12), gives 133.
				Parent.mWD_IMG_Croix.SetPropriete( EPROPRIETE.PropY, ( APISouris.GEN_SourisPosY().OpPlus( GetPropriete( EPROPRIETE.PropY ) ) ).OpMoins( Parent.mWD_IMG_Croix.GetPropriete( EPROPRIETE.PropHauteur ).OpDiv( 2 ) ) );
				return new WDVoid( "GEN_vPCODE_Clic" );
			}
		}
		/// <summary>
		/// Cross marker; it starts at x 365, to the right of the 320-pixel window width, until the
		/// first click on IMG_Voiture moves it.
		/// </summary>
		public class GWDIMG_Croix : WDImage
		{
			/// <summary>
			/// Fenetre racine de GWDIMG_Croix
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDIMG_Croix
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16228671564;
				GEN_CheckSum = "720181277";
				GEN_Nom = "IMG_Croix";
				GEN_Type = 30001;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 365, 20 );
				GEN_SetTailleInitiale( 24, 24 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x4 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 0 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "")  ) );
				GEN_SetStyleLibelle( "Segoe WP", -11, 0xffffff, false, false, false, -1, 0x0, 0x0 );
				GEN_ValeurInitiale = ( new WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\croix.png")  );
				SetPropriete( EPROPRIETE.PropImageMode, (WDObjet)new WDEntier( 0x6 ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( -0x1000000 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Multiline free-text field; BTN_Valider copies this control's value into the reserve's
		/// description.
		/// </summary>
		public class GWDSAI_Details : WDSaisie
		{
			/// <summary>
			/// Fenetre racine de GWDSAI_Details
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDSAI_Details
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16398852964;
				GEN_CheckSum = "721888276";
				GEN_Nom = "SAI_Détails";
				GEN_Type = 20001;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 0, 315 );
				GEN_SetTailleInitiale( 316, 99 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x5 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 10 );
				GEN_TypeSaisie = 0;
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "Détails :")  ) );
				GEN_SetStyleLibelle( "Segoe WP", -11, 0xffffff, false, false, false, 0x3, 0x0, 0x0 );
				GEN_SetStyleSaisie( "Segoe WP", -11, 0x0, false, false );
				GEN_PositionZoneSaisie = 0;
				GEN_LargeurZoneSaisie = 316;
				SetPropriete( EPROPRIETE.PropCadrageHorizontal, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropMasqueSaisie, (WDObjet)new WDEntier( 0 ) );
				SetPropriete( EPROPRIETE.PropMultiligne, (WDObjet)new WDBooleen( true ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( 0xbfbfbf ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
		}
		/// <summary>
		/// Button that completes the reserve, saves it, refreshes the vehicle return window and
		/// closes.
		/// </summary>
		public class GWDBTN_Valider : WDBouton
		{
			/// <summary>
			/// Fenetre racine de GWDBTN_Valider
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDBTN_Valider
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			/// <summary>
			/// Places the button at the bottom left, 160 wide, with the same style set as the other
			/// two buttons.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16440244664;
				GEN_CheckSum = "722295268";
				GEN_Nom = "BTN_Valider";
				GEN_Type = 4;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 0, 485 );
				GEN_SetTailleInitiale( 160, 48 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x6 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 1 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "Valider")  ) );
				SetPropriete( EPROPRIETE.PropImage, (WDObjet)( new WDChaine( "")  ) );
				SetPropriete( EPROPRIETE.PropImageEtat, (WDObjet)new WDEntier( 0x1 ) );
				SetPropriete( EPROPRIETE.PropImageFond, (WDObjet)( new WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png")  ) );
				SetPropriete( EPROPRIETE.PropImageFondEtat, (WDObjet)new WDEntier( 0x5 ) );
				GEN_NbEtapesAnimation = 1;
				GEN_PositionLibelle = 4;
				SetPropriete( EPROPRIETE.PropCouleur, (WDObjet)new WDEntier( 0xffffff ) );
				SetPropriete( EPROPRIETE.PropPoliceNom, (WDObjet)( new WDChaine( "Segoe WP")  ) );
				SetPropriete( EPROPRIETE.PropPoliceTaille, (WDObjet)new WDEntier( -11 ) );
				SetPropriete( EPROPRIETE.PropPoliceGras, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceItalique, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceSouligne, (WDObjet)new WDBooleen( false ) );
				GEN_StyleSurvol_PositionLibelle = 4;
				GEN_StyleSurvol_Couleur = 0xffffff;
				GEN_StyleSurvol_CouleurFond = 0x0;
				GEN_StyleSurvol_NomPolice = "Segoe WP";
				GEN_StyleSurvol_Taille = -11;
				GEN_StyleSurvol_Gras = false;
				GEN_StyleSurvol_Souligne = false;
				GEN_StyleSurvol_Italique = false;
				GEN_StyleEnfonce_PositionLibelle = 4;
				GEN_StyleEnfonce_Couleur = 0x0;
				GEN_StyleEnfonce_CouleurFond = 0x0;
				GEN_StyleEnfonce_NomPolice = "Segoe WP";
				GEN_StyleEnfonce_Taille = -11;
				GEN_StyleEnfonce_Gras = false;
				GEN_StyleEnfonce_Souligne = false;
				GEN_StyleEnfonce_Italique = false;
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( 0 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}

			/// <summary>
			/// Steps run in order: fill the reserve, save it, refresh the caller, close; the
			/// reserve must be complete before fWD_ajouteReserve receives it.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Clic( PCodeEnCours pcode )
			{
				pcode.GEN_Libelle = "Clic sur BTN_Valider";
				// Positions are stored relative to IMG_Voiture's top-left corner: continuing the
				// click example, the cross at 93,133 minus the image at 5,95 gives 88,38; with no
				// click, the start position 365,20 gives 360,-75.
				base.GEN_vPCODE_Clic( pcode );
				( (GWDCCReserve)Parent.vWD_gclReserve.GetValeur() ).mWD_m_nPosX.SetValeur( ( Parent.mWD_IMG_Croix.GetPropriete( EPROPRIETE.PropX ) ).OpMoins( Parent.mWD_IMG_Voiture.GetPropriete( EPROPRIETE.PropX ) ) );
				( (GWDCCReserve)Parent.vWD_gclReserve.GetValeur() ).mWD_m_nPosY.SetValeur( ( Parent.mWD_IMG_Croix.GetPropriete( EPROPRIETE.PropY ) ).OpMoins( Parent.mWD_IMG_Voiture.GetPropriete( EPROPRIETE.PropY ) ) );
				( (GWDCCReserve)Parent.vWD_gclReserve.GetValeur() ).mWD_m_sDescription.SetValeur( Parent.mWD_SAI_Details );
				// Runs after the three members are set, so the reserve passed along with the car
				// id already carries position, description and any photo.
				GWDCPCOL_RetourAuto.fWD_ajouteReserve( Parent.vWD_gnIdCar, Parent.vWD_gclReserve );
				// Asks the project's vehicle return window to redisplay its reserve count, after
				// fWD_ajouteReserve has received the new reserve.
				GWDPWP_Retour_Auto_FENVALIN18.ms_Project.GetGWDFFEN_Retour_Vehicule().fWD_afficheNbReserve();
				// Closes the window only once saving and refreshing are done.
				APIIHMCore.GEN_Ferme();
				return new WDVoid( "GEN_vPCODE_Clic" );
			}
		}
		/// <summary>
		/// Button that closes without calling fWD_ajouteReserve, so anything put into gclReserve,
		/// including a photo, is not handed on.
		/// </summary>
		public class GWDBTN_Annuler : WDBouton
		{
			/// <summary>
			/// Fenetre racine de GWDBTN_Annuler
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDBTN_Annuler
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16453351864;
				GEN_CheckSum = "722426340";
				GEN_Nom = "BTN_Annuler";
				GEN_Type = 4;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// Sits beside BTN_Valider on the same row: 165 + 153 = 318, inside the 320 window
				// width.
				GEN_SetPositionInitiale( 165, 485 );
				GEN_SetTailleInitiale( 153, 48 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x7 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 1 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "Annuler")  ) );
				SetPropriete( EPROPRIETE.PropImage, (WDObjet)( new WDChaine( "")  ) );
				SetPropriete( EPROPRIETE.PropImageEtat, (WDObjet)new WDEntier( 0x1 ) );
				SetPropriete( EPROPRIETE.PropImageFond, (WDObjet)( new WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png")  ) );
				SetPropriete( EPROPRIETE.PropImageFondEtat, (WDObjet)new WDEntier( 0x5 ) );
				GEN_NbEtapesAnimation = 1;
				GEN_PositionLibelle = 4;
				SetPropriete( EPROPRIETE.PropCouleur, (WDObjet)new WDEntier( 0xffffff ) );
				SetPropriete( EPROPRIETE.PropPoliceNom, (WDObjet)( new WDChaine( "Segoe WP")  ) );
				SetPropriete( EPROPRIETE.PropPoliceTaille, (WDObjet)new WDEntier( -11 ) );
				SetPropriete( EPROPRIETE.PropPoliceGras, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceItalique, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceSouligne, (WDObjet)new WDBooleen( false ) );
				GEN_StyleSurvol_PositionLibelle = 4;
				GEN_StyleSurvol_Couleur = 0xffffff;
				GEN_StyleSurvol_CouleurFond = 0x0;
				GEN_StyleSurvol_NomPolice = "Segoe WP";
				GEN_StyleSurvol_Taille = -11;
				GEN_StyleSurvol_Gras = false;
				GEN_StyleSurvol_Souligne = false;
				GEN_StyleSurvol_Italique = false;
				GEN_StyleEnfonce_PositionLibelle = 4;
				GEN_StyleEnfonce_Couleur = 0x0;
				GEN_StyleEnfonce_CouleurFond = 0x0;
				GEN_StyleEnfonce_NomPolice = "Segoe WP";
				GEN_StyleEnfonce_Taille = -11;
				GEN_StyleEnfonce_Gras = false;
				GEN_StyleEnfonce_Souligne = false;
				GEN_StyleEnfonce_Italique = false;
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( 0 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}

			protected override WDObjet GEN_vPCODE_Clic( PCodeEnCours pcode )
			{
				pcode.GEN_Libelle = "Clic sur BTN_Annuler";
				base.GEN_vPCODE_Clic( pcode );
				APIIHMCore.GEN_Ferme();
				return new WDVoid( "GEN_vPCODE_Clic" );
			}
		}
		/// <summary>
		/// Button that starts the photo procedure on a separate thread.
		/// </summary>
		public class GWDBTN_Photo : WDBouton
		{
			/// <summary>
			/// Fenetre racine de GWDBTN_Photo
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDBTN_Photo
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16900006064;
				GEN_CheckSum = "726892958";
				GEN_Nom = "BTN_Photo";
				GEN_Type = 4;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale( 163, 421 );
				GEN_SetTailleInitiale( 160, 48 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x8 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 1 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "Photo")  ) );
				SetPropriete( EPROPRIETE.PropImage, (WDObjet)( new WDChaine( "")  ) );
				SetPropriete( EPROPRIETE.PropImageEtat, (WDObjet)new WDEntier( 0x1 ) );
				SetPropriete( EPROPRIETE.PropImageFond, (WDObjet)( new WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png")  ) );
				SetPropriete( EPROPRIETE.PropImageFondEtat, (WDObjet)new WDEntier( 0x5 ) );
				GEN_NbEtapesAnimation = 1;
				GEN_PositionLibelle = 4;
				SetPropriete( EPROPRIETE.PropCouleur, (WDObjet)new WDEntier( 0xffffff ) );
				SetPropriete( EPROPRIETE.PropPoliceNom, (WDObjet)( new WDChaine( "Segoe WP")  ) );
				SetPropriete( EPROPRIETE.PropPoliceTaille, (WDObjet)new WDEntier( -11 ) );
				SetPropriete( EPROPRIETE.PropPoliceGras, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceItalique, (WDObjet)new WDBooleen( false ) );
				SetPropriete( EPROPRIETE.PropPoliceSouligne, (WDObjet)new WDBooleen( false ) );
				GEN_StyleSurvol_PositionLibelle = 4;
				GEN_StyleSurvol_Couleur = 0xffffff;
				GEN_StyleSurvol_CouleurFond = 0x0;
				GEN_StyleSurvol_NomPolice = "Segoe WP";
				GEN_StyleSurvol_Taille = -11;
				GEN_StyleSurvol_Gras = false;
				GEN_StyleSurvol_Souligne = false;
				GEN_StyleSurvol_Italique = false;
				GEN_StyleEnfonce_PositionLibelle = 4;
				GEN_StyleEnfonce_Couleur = 0x0;
				GEN_StyleEnfonce_CouleurFond = 0x0;
				GEN_StyleEnfonce_NomPolice = "Segoe WP";
				GEN_StyleEnfonce_Taille = -11;
				GEN_StyleEnfonce_Gras = false;
				GEN_StyleEnfonce_Souligne = false;
				GEN_StyleEnfonce_Italique = false;
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( 0 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}

			protected override WDObjet GEN_vPCODE_Clic( PCodeEnCours pcode )
			{
				pcode.GEN_Libelle = "Clic sur BTN_Photo";
				base.GEN_vPCODE_Clic( pcode );
				// Starts a thread named PrisePhoto that runs the procedure by its string name with
				// an empty argument array; the string must match the name registered in
				// GEN_vDeclareProcedures.
				APIThread.GEN_ThreadExecute( "PrisePhoto", 0, ( new WDChaine( "FEN_SaisieReserve.PrendrePhoto" ) ).GetString(), new WDObjet[ 0 ] );
				return new WDVoid( "GEN_vPCODE_Clic" );
			}
		}
		/// <summary>
		/// Thumbnail of the reserve photo; it has no initial image and is only given a value by
		/// fWD_prendrePhoto.
		/// </summary>
		public class GWDIMG_Reserve : WDImage
		{
			/// <summary>
			/// Fenetre racine de GWDIMG_Reserve
			/// </summary>
			public GWDFFEN_SaisieReserve Racine;
			/// <summary>
			/// Fenetre parent de GWDIMG_Reserve
			/// </summary>
			public GWDFFEN_SaisieReserve Parent;
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 16972892764;
				GEN_CheckSum = "727623657";
				GEN_Nom = "IMG_Reserve";
				GEN_Type = 30001;
				SetPropriete( EPROPRIETE.PropNote, (WDObjet)( new WDChaine( "" ) ) );
				SetPropriete( EPROPRIETE.PropTitreNote, (WDObjet)( new WDChaine( "" ) ) );
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// Placed at 5,419, to the left of BTN_Photo at 163,421, so the thumbnail sits
				// beside the button that fills it.
				GEN_SetPositionInitiale( 5, 419 );
				GEN_SetTailleInitiale( 155, 55 );
				SetPropriete( EPROPRIETE.PropAltitude, (WDObjet)new WDEntier( 0x9 ) );
				GEN_SetAncrage( 1000, 1000, 1000, 1000, 1 );
				SetPropriete( EPROPRIETE.PropLibelle, (WDObjet)( new WDChaine( "")  ) );
				GEN_SetStyleLibelle( "Segoe WP", -11, 0xffffff, false, false, false, -1, 0x0, 0x0 );
				SetPropriete( EPROPRIETE.PropImageMode, (WDObjet)new WDEntier( 0x6 ) );
				SetPropriete( EPROPRIETE.PropCouleurFond, (WDObjet)new WDEntier( -0x1000000 ) );

				_ActiveEcoute();
			}

			/// <summary>
			/// Activation de l'écoute des événements du panel racine
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
		}
	}
}
