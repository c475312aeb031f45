/*
 * Builds the screen that edits one saved property search and launches it. The window is its own
 * Racine and Parent, so every nested field and handler reaches the shared gstRecherche structure
 * and the gnIDRecherche key through it. On opening, the global declarations read the optional ID
 * parameter. They then either load the matching entry from the project's gtabRecherche array or
 * set defaults for a new search, and call fWD_rafraichitChamps to turn the structure into display
 * text. Tap areas over each text field open a child window on the same structure, and the menu
 * option runs fWD_lanceRecherche, which writes the choices back, stores and saves the search,
 * refreshes the search list and opens the results window.
 */
namespace GenerationPhone7
{

	using GARRIRO.Public.IHM;
	using GARRIRO.Public.IHM.Menu;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.IHM.ChampSaisie;
	using GARRIRO.Public.IHM.ChampSelecteur;
	using GARRIRO.Public.IHM.ChampInterrupteur;
	using GARRIRO.Public.IHM.ChampImage;
	using GARRIRO.Public.WL.IHMCore;
	using GARRIRO.Public.WL.Tableau;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.Core.Contexte;
	using static GARRIRO.Public.Core.Contexte.ContexteExecution;
	
	
	/// <summary>
	/// Window type whose nested classes each describe one field. Fields are created in
	/// GEN_vCreeChamp, then configured and attached in GEN_vInitialiserObjet, and the two
	/// procedures below read and write the search structure held in vWD_gstRecherche.
	/// </summary>
	public	class	GWDFFEN_EditerRecherche : WDFenetre
	{
		#region Composants internes
		
		/// <summary>
		/// Banner image across the top of the screen, 320 by 50 at the origin. It enables no click
		/// event, so tapping it triggers nothing here.
		/// </summary>
		public class	GWDIMG_SansNom1 : WDImage
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			/// <summary>
			/// Sets the field's identity, initial state, position, size, layer altitude, anchoring
			/// and the picture shown, then calls _ActiveEcoute last so events are switched on only
			/// after the properties are in place.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1910776264;
				base.GEN_CheckSum = "782335075";
				base.GEN_Nom = "IMG_SansNom1";
				base.GEN_Type = 30001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(0, 0);
				base.GEN_SetTailleInitiale(320, 50);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(12));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\banniere2.png");
				base.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				base.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier((int) -16777216));
				_ActiveEcoute();
			}
			
			/// <summary>
			/// Empty because the banner handles no events.
			/// </summary>
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Tap area over the Catégorie row: at y 177 with height 53 it spans 177 to 230, covering
		/// SAI_Catégorie, which spans 181 to 225.
		/// </summary>
		public class	GWDIMG_SansNom2 : WDImage
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 7492105664;
				base.GEN_CheckSum = "836960839";
				base.GEN_Nom = "IMG_SansNom2";
				base.GEN_Type = 30001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(2, 177);
				base.GEN_SetTailleInitiale(316, 53);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(9));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");
				base.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				base.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier((int) -16777216));
				_ActiveEcoute();
			}
			
			/// <summary>
			/// Runs on tap: sets the trace label, lets the base handler run first, then opens
			/// FEN_Catégorie as a child window, passing this window's gstRecherche structure as its
			/// parameter.
			/// </summary>
			protected override WDObjet	GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_SansNom2";
				base.GEN_vPCODE_Clic(pcode);
				APIIHMCore.GEN_OuvreFille("FEN_Catégorie", Parent.vWD_gstRecherche);
				return new WDVoid("GEN_vPCODE_Clic");
			}
			
			/// <summary>
			/// Enables the click event that GEN_vPCODE_Clic handles; the banner has no handler and
			/// leaves its _ActiveEcoute empty.
			/// </summary>
			protected void	_ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		
		/// <summary>
		/// Tap area over the Superficie row: y 235 with height 56 spans 235 to 291, covering
		/// SAI_Superficie at 241 to 285.
		/// </summary>
		public class	GWDIMG_SansNom3 : WDImage
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 7709985864;
				base.GEN_CheckSum = "839139657";
				base.GEN_Nom = "IMG_SansNom3";
				base.GEN_Type = 30001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(2, 235);
				base.GEN_SetTailleInitiale(316, 56);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(10));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");
				base.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				base.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier((int) -16777216));
				_ActiveEcoute();
			}
			
			/// <summary>
			/// Opens FEN_Superficie on the same gstRecherche object after the base click handling
			/// has run.
			/// </summary>
			protected override WDObjet	GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_SansNom3";
				base.GEN_vPCODE_Clic(pcode);
				APIIHMCore.GEN_OuvreFille("FEN_Superficie", Parent.vWD_gstRecherche);
				return new WDVoid("GEN_vPCODE_Clic");
			}
			
			/// <summary>
			/// Without this call the image would not raise the click that opens the area editor.
			/// </summary>
			protected void	_ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		
		/// <summary>
		/// Tap area over the Prix row: y 293 with height 57 spans 293 to 350, covering SAI_Prix at
		/// 299 to 343.
		/// </summary>
		public class	GWDIMG_SansNom4 : WDImage
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 7934563364;
				base.GEN_CheckSum = "841385450";
				base.GEN_Nom = "IMG_SansNom4";
				base.GEN_Type = 30001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(2, 293);
				base.GEN_SetTailleInitiale(316, 57);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(11));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");
				base.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				base.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier((int) -16777216));
				_ActiveEcoute();
			}
			
			/// <summary>
			/// Opens FEN_Prix with gstRecherche as its parameter; the price text shown here is only
			/// rebuilt when fWD_rafraichitChamps runs.
			/// </summary>
			protected override WDObjet	GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_SansNom4";
				base.GEN_vPCODE_Clic(pcode);
				APIIHMCore.GEN_OuvreFille("FEN_Prix", Parent.vWD_gstRecherche);
				return new WDVoid("GEN_vPCODE_Clic");
			}
			
			/// <summary>
			/// Switches on the click event for the price tap area.
			/// </summary>
			protected void	_ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		
		/// <summary>
		/// Tap area over the Localisation row: y 113 with height 64 spans 113 to 177, covering
		/// SAI_Localisation at 122 to 166, and it ends exactly where the Catégorie tap area begins.
		/// </summary>
		public class	GWDIMG_Clic1 : WDImage
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 4976674464;
				base.GEN_CheckSum = "811806276";
				base.GEN_Nom = "IMG_Clic1";
				base.GEN_Type = 30001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(2, 113);
				base.GEN_SetTailleInitiale(316, 64);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(8));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");
				base.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				base.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier((int) -16777216));
				_ActiveEcoute();
			}
			
			/// <summary>
			/// Opens FEN_Localisation with the shared structure once the base handler has finished.
			/// </summary>
			protected override WDObjet	GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Clic1";
				base.GEN_vPCODE_Clic(pcode);
				APIIHMCore.GEN_OuvreFille("FEN_Localisation", Parent.vWD_gstRecherche);
				return new WDVoid("GEN_vPCODE_Clic");
			}
			
			/// <summary>
			/// Switches on the click event for the location tap area.
			/// </summary>
			protected void	_ActiveEcoute()
			{
				base.GEN_ActiveEvenement_Clic();
			}
		}
		
		/// <summary>
		/// Single-line text field for the location. Its text is produced by fWD_rafraichitChamps,
		/// and fWD_lanceRecherche never reads it back, so the location itself lives only in the
		/// structure.
		/// </summary>
		public class	GWDSAI_Localisation : WDSaisie
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			/// <summary>
			/// Same layout as the other four text fields: a label on the left and an entry zone
			/// starting 146 in and 166 wide, with no input mask and no multiline.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 651204264;
				base.GEN_CheckSum = "767662848";
				base.GEN_Nom = "SAI_Localisation";
				base.GEN_Type = 20001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 122);
				base.GEN_SetTailleInitiale(304, 44);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_TypeSaisie = 0;
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Localisation : "));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, 4, 0, 0);
				base.GEN_SetStyleSaisie("Trebuchet MS", -11, 0xFF000001, false, false);
				base.GEN_PositionZoneSaisie = 146;
				base.GEN_LargeurZoneSaisie = 166;
				base.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				base.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Name of the search. It is the only text field whose content fWD_lanceRecherche copies
		/// back, into mWD_sNom.
		/// </summary>
		public class	GWDSAI_Nom : WDSaisie
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 822861464;
				base.GEN_CheckSum = "769379629";
				base.GEN_Nom = "SAI_Nom";
				base.GEN_Type = 20001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 64);
				base.GEN_SetTailleInitiale(304, 44);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_TypeSaisie = 0;
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Nom : "));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, 4, 0, 0);
				base.GEN_SetStyleSaisie("Trebuchet MS", -11, 0xFF000001, false, false);
				base.GEN_PositionZoneSaisie = 146;
				base.GEN_LargeurZoneSaisie = 166;
				base.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				base.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Category text field. The runtime name set below carries the accent, unlike the C#
		/// identifier, and it shows the room count built by fWD_rafraichitChamps.
		/// </summary>
		public class	GWDSAI_Categorie : WDSaisie
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 963129764;
				base.GEN_CheckSum = "770783387";
				base.GEN_Nom = "SAI_Catégorie";
				base.GEN_Type = 20001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 181);
				base.GEN_SetTailleInitiale(304, 44);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_TypeSaisie = 0;
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Catégorie : "));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, 4, 0, 0);
				base.GEN_SetStyleSaisie("Trebuchet MS", -11, 0xFF000001, false, false);
				base.GEN_PositionZoneSaisie = 146;
				base.GEN_LargeurZoneSaisie = 166;
				base.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				base.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Area text field showing either '&lt;Indifférent&gt;' or a minimum and maximum range with
		/// m² units.
		/// </summary>
		public class	GWDSAI_Superficie : WDSaisie
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 997991264;
				base.GEN_CheckSum = "771132023";
				base.GEN_Nom = "SAI_Superficie";
				base.GEN_Type = 20001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 241);
				base.GEN_SetTailleInitiale(304, 44);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_TypeSaisie = 0;
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Superficie : "));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, 4, 0, 0);
				base.GEN_SetStyleSaisie("Trebuchet MS", -11, 0xFF000001, false, false);
				base.GEN_PositionZoneSaisie = 146;
				base.GEN_LargeurZoneSaisie = 166;
				base.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				base.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Price text field showing either '&lt;Indifférent&gt;' or both bounds formatted by
		/// fWD_formatePrix.
		/// </summary>
		public class	GWDSAI_Prix : WDSaisie
		{
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1039726164;
				base.GEN_CheckSum = "771549396";
				base.GEN_Nom = "SAI_Prix";
				base.GEN_Type = 20001;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 299);
				base.GEN_SetTailleInitiale(304, 44);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x8);
				base.GEN_TypeSaisie = 0;
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Prix : "));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, 4, 0, 0);
				base.GEN_SetStyleSaisie("Trebuchet MS", -11, 0xFF000001, false, false);
				base.GEN_PositionZoneSaisie = 146;
				base.GEN_LargeurZoneSaisie = 166;
				base.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				base.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Two-choice selector for the transaction type. Its value is loaded from
		/// mWD_nTypeTransaction and written back to it by fWD_lanceRecherche, and a new search
		/// starts at 1.
		/// </summary>
		public class	GWDSEL_Type : WDSelecteur
		{
			#region Options de choix
			
			/// <summary>
			/// First option, labelled Achat; it only sets its window and label.
			/// </summary>
			public class	GWDSEL_Type_Option_0 : WDOptionSelecteur
			{
				public GWDFFEN_EditerRecherche	Racine;
				public GWDSEL_Type	Parent;
				
				protected override void GEN_vInitialiserObjet()
				{
					base.GEN_Fenetre = Racine;
					base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Achat"));
				}
			}
			
			/// <summary>
			/// Second option, labelled Location.
			/// </summary>
			public class	GWDSEL_Type_Option_1 : WDOptionSelecteur
			{
				public GWDFFEN_EditerRecherche	Racine;
				public GWDSEL_Type	Parent;
				
				protected override void GEN_vInitialiserObjet()
				{
					base.GEN_Fenetre = Racine;
					base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Location"));
				}
			}
			
			#endregion
			
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			/// <summary>
			/// Both options are constructed together with the selector, before
			/// GEN_vInitialiserSousObjets hands them the window and registers them.
			/// </summary>
			public GWDSEL_Type_Option_0	mWD_SEL_Type_Option_0 = new GWDSEL_Type_Option_0();
			public GWDSEL_Type_Option_1	mWD_SEL_Type_Option_1 = new GWDSEL_Type_Option_1();
			/// <summary>
			/// Gives each option the window as Racine and registers them in order, Achat first and
			/// then Location.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				mWD_SEL_Type_Option_0.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Type_Option_0);
				mWD_SEL_Type_Option_1.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Type_Option_1);
			}
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1311364464;
				base.GEN_CheckSum = "774267633";
				base.GEN_Nom = "SEL_Type";
				base.GEN_Type = 6;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(8, 361);
				base.GEN_SetTailleInitiale(151, 107);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(6));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x0);
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Sélecteur"));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
				base.GEN_SetStyleOption("Segoe WP", -11, 0xFF000001, false, false, false);
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		/// <summary>
		/// Pair of checkboxes for the property type, where option 1 is Maison and option 2
		/// Appartement. Together they map to mWD_nTypeBien: both ticked is 0, Maison alone is 2,
		/// and Appartement alone is 1.
		/// </summary>
		public class	GWDINT_Type : WDInterrupteur
		{
			#region Options d'interrupteur
			
			/// <summary>
			/// Maison box, created unticked; fWD_rafraichitChamps sets its real state on opening.
			/// </summary>
			public class	GWDINT_Type_Option_0 : WDOptionInterrupteur
			{
				public GWDFFEN_EditerRecherche	Racine;
				public GWDINT_Type	Parent;
				
				protected override void GEN_vInitialiserObjet()
				{
					base.GEN_Fenetre = Racine;
					base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Maison"));
					base.SetPropriete(EPROPRIETE.PropValeur, new WDBooleen(false));
				}
			}
			
			/// <summary>
			/// Appartement box, also created unticked before the refresh overrides it.
			/// </summary>
			public class	GWDINT_Type_Option_1 : WDOptionInterrupteur
			{
				public GWDFFEN_EditerRecherche	Racine;
				public GWDINT_Type	Parent;
				
				protected override void GEN_vInitialiserObjet()
				{
					base.GEN_Fenetre = Racine;
					base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Appartement"));
					base.SetPropriete(EPROPRIETE.PropValeur, new WDBooleen(false));
				}
			}
			
			#endregion
			
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			public GWDINT_Type_Option_0	mWD_INT_Type_Option_0 = new GWDINT_Type_Option_0();
			public GWDINT_Type_Option_1	mWD_INT_Type_Option_1 = new GWDINT_Type_Option_1();
			/// <summary>
			/// Registers Maison before Appartement, which is why GetSousElement(1) is Maison and
			/// GetSousElement(2) is Appartement in the procedures below.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				mWD_INT_Type_Option_0.Racine = Racine;
				GEN_AjouteOption(mWD_INT_Type_Option_0);
				mWD_INT_Type_Option_1.Racine = Racine;
				GEN_AjouteOption(mWD_INT_Type_Option_1);
			}
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 1522049964;
				base.GEN_CheckSum = "776374107";
				base.GEN_Nom = "INT_Type";
				base.GEN_Type = 5;
				base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				base.GEN_EtatInitial = 0;
				base.GEN_VisibleInitial = true;
				base.GEN_SetPositionInitiale(143, 361);
				base.GEN_SetTailleInitiale(186, 107);
				base.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(7));
				base.GEN_SetAncrage(0x3E8, 0x3E8, 0x3E8, 0x3E8, 0x0);
				base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
				base.GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
				base.GEN_NombreColonne = 0x1;
				base.GEN_SetStyleOption("Segoe WP", -11, 0xFF000001, false, false, false);
				base.GEN_LibelleOptionMultilignes = false;
				_ActiveEcoute();
			}
			
			protected void	_ActiveEcoute()
			{
			}
		}
		
		#endregion
		
		#region Menus
		
		/// <summary>
		/// Main menu of the window, holding a single button option.
		/// </summary>
		public class	GWDM_Menu : WDMenuPrincipal
		{
			/// <summary>
			/// Button option labelled 'Lancer la recherche', shown with an image.
			/// </summary>
			public class	GWDMOPT_Menu : WDOptionMenuBouton
			{
				public GWDFFEN_EditerRecherche	Racine;
				public GWDM_Menu	Parent;
				
				protected override void GEN_vInitialiserObjet()
				{
					base.GEN_Fenetre = Racine;
					base.GEN_QUID = 14230861864;
					base.GEN_Nom = "OPT_Menu";
					base.GEN_Type = 40001;
					base.SetPropriete(EPROPRIETE.PropImage, new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\recherche.png"));
					base.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Lancer la recherche"));
					base.GEN_EtatInitial = 0;
				}
				
				/// <summary>
				/// Runs on selection: after the base handler, it fetches the window instance from
				/// the project and calls its fWD_lanceRecherche, which does all the storing, saving
				/// and navigation.
				/// </summary>
				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Menu";
					base.GEN_vPCODE_SelectionMenu(pcode);
					// _Menu.OPT_Menu.Sélection (Option de menu de type bouton)
						// _OPT_Menu_Sélection.1 = Appel de la procédure : LanceRecherche
						GWDPWP7_Immo.ms_Project.GetGWDFFEN_EditerRecherche().fWD_lanceRecherche();
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
			
			public GWDFFEN_EditerRecherche	Racine;
			public GWDFFEN_EditerRecherche	Parent;
			public GWDMOPT_Menu	mWD_OPT_Menu = new GWDMOPT_Menu();
			/// <summary>
			/// Parent.Racine reads this menu's Parent, so Parent must already be set when this
			/// runs; the window assigns it just before attaching the menu.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				mWD_OPT_Menu.Racine = Parent.Racine;
				mWD_OPT_Menu.Parent = this;
				mWD_OPT_Menu.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Menu);
			}
			
			protected override void GEN_vInitialiserObjet()
			{
				base.GEN_Fenetre = Racine;
				base.GEN_QUID = 442672864;
				base.GEN_Nom = "_Menu";
				base.GEN_Type = 40001;
				base.GEN_VisibleInitial = true;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Both point to the window itself once the constructor has run.
		/// </summary>
		public GWDFFEN_EditerRecherche	Racine;
		public GWDFFEN_EditerRecherche	Parent;
		
		/// <summary>
		/// Field instances, null until GEN_vCreeChamp creates them.
		/// </summary>
		public GWDSAI_Localisation	mWD_SAI_Localisation;
		public GWDSAI_Nom	mWD_SAI_Nom;
		public GWDSAI_Categorie	mWD_SAI_Categorie;
		public GWDSAI_Superficie	mWD_SAI_Superficie;
		public GWDSAI_Prix	mWD_SAI_Prix;
		public GWDSEL_Type	mWD_SEL_Type;
		public GWDINT_Type	mWD_INT_Type;
		public GWDIMG_Clic1	mWD_IMG_Clic1;
		public GWDIMG_SansNom2	mWD_IMG_SansNom2;
		public GWDIMG_SansNom3	mWD_IMG_SansNom3;
		public GWDIMG_SansNom4	mWD_IMG_SansNom4;
		public GWDIMG_SansNom1	mWD_IMG_SansNom1;
		public GWDM_Menu	mWD__Menu;
		/// <summary>
		/// Key of the edited search. 0 means a new search, and after the first launch it holds the
		/// ID assigned then.
		/// </summary>
		public	WDObjet	vWD_gnIDRecherche;
		/// <summary>
		/// The GWDCSTRecherche structure being edited. It is created in the global declarations and
		/// passed to the child windows and the results window.
		/// </summary>
		public	WDObjet	vWD_gstRecherche;
		/// <summary>
		/// Makes the window its own root and parent, so Racine.mWD_... and Parent.vWD_... inside
		/// the procedures all resolve to this instance.
		/// </summary>
		public GWDFFEN_EditerRecherche()
		{
			Racine = this;
			Parent = this;
		}
		
		/// <summary>
		/// Empty: the window itself enables no events.
		/// </summary>
		protected void	_ActiveEcoute()
		{
		}
		
		/// <summary>
		/// Rebuilds the display text of every field from gstRecherche without changing the
		/// structure. Superficie and Prix test only their maximum: with a max of 0 they show
		/// '&lt;Indifférent&gt;', otherwise 'min &gt;&lt; max', so a min of 20 and a max of 80 give
		/// '20m² &gt;&lt; 80m²', and prices pass each bound through fWD_formatePrix. The selector
		/// takes mWD_nTypeTransaction, and the checkboxes follow mWD_nTypeBien.
		/// </summary>
		public void	fWD_rafraichitChamps()
		{
			// Receives mWD_nTypeBien before the branches below compare it.
			WDObjet	vLprix_max	= null;
			// The using block keeps the procedure's notification object for the whole body and
			// disposes it on exit, including when a step throws.
			using (GEN_AutoNotifieProcedure GWD_AutoNotifieProcedurePCode = new GEN_AutoNotifieProcedure("RafraichitChamps", this))
			{
				// Copies the name, then fills Localisation with '<Indifférent>' when the
				// department is empty, 'postal code - city' when a city is set (e.g. '12345 -
				// Ville'), else the department. Catégorie then shows the room count with ' pièce',
				// adding 's' when the count is above 1, so 1 gives '1 pièce' and 3 gives '3
				// pièces'.
				Racine.mWD_SAI_Nom.SetValeur((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sNom));
				// FEN_EditerRecherche.RafraichitChamps.2 (Si)
				if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sDepartement)).OpEgal(""))
				{
					// FEN_EditerRecherche.RafraichitChamps.2.3 = '<Indifférent>'
					Racine.mWD_SAI_Localisation.SetValeur("<Indifférent>");
				}
				else
				{
					// FEN_EditerRecherche.RafraichitChamps.2.4 (Si)
					if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sVille)).OpDiff(""))
					{
						// FEN_EditerRecherche.RafraichitChamps.2.4.5 = (Parent.gstRecherche.sCodePostal + ' - ') + Parent.gstRecherche.sVille
						Racine.mWD_SAI_Localisation.SetValeur(((WDObjet)( ((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sCodePostal).OpPlus(" - "))).OpPlus( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sVille)));
					}
					else
					{
						// FEN_EditerRecherche.RafraichitChamps.2.6 = Parent.gstRecherche.sDepartement
						Racine.mWD_SAI_Localisation.SetValeur(((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sDepartement);
					}
				}
				// FEN_EditerRecherche.RafraichitChamps.7 (Si)
				if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nNbPieces)).OpEgal(0))
				{
					// FEN_EditerRecherche.RafraichitChamps.7.8 = '<Indifférent>'
					Racine.mWD_SAI_Categorie.SetValeur("<Indifférent>");
				}
				else
				{
					// FEN_EditerRecherche.RafraichitChamps.7.9 = Parent.gstRecherche.nNbPieces + ' pièce'
					Racine.mWD_SAI_Categorie.SetValeur(((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nNbPieces.OpPlus(" pièce"));
					// FEN_EditerRecherche.RafraichitChamps.7.10 (Si)
					if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nNbPieces)).OpSup(1))
					{
						// FEN_EditerRecherche.RafraichitChamps.7.10.11 = SAI_Catégorie + 's'
						Racine.mWD_SAI_Categorie.SetValeur(Racine.mWD_SAI_Categorie.OpPlus("s"));
					}
				}
				// FEN_EditerRecherche.RafraichitChamps.12 (Si)
				if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nSuperficieMax)).OpEgal(0))
				{
					// FEN_EditerRecherche.RafraichitChamps.12.13 = '<Indifférent>'
					Racine.mWD_SAI_Superficie.SetValeur("<Indifférent>");
				}
				else
				{
					// FEN_EditerRecherche.RafraichitChamps.12.14 = ((Parent.gstRecherche.nSuperficieMin + 'm² >< ') + Parent.gstRecherche.nSuperficieMax) + 'm²'
					Racine.mWD_SAI_Superficie.SetValeur((((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nSuperficieMin).OpPlus("m² >< "))).OpPlus( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nSuperficieMax).OpPlus("m²"));
				}
				// FEN_EditerRecherche.RafraichitChamps.15 (Si)
				if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nPrixMax)).OpEgal(0))
				{
					// FEN_EditerRecherche.RafraichitChamps.15.16 = '<Indifférent>'
					Racine.mWD_SAI_Prix.SetValeur("<Indifférent>");
				}
				else
				{
					// FEN_EditerRecherche.RafraichitChamps.15.17 = (PROC_PCOL_fWD_formatePrix(Parent.gstRecherche.nPrixMin) + ' >< ') + PROC_PCOL_fWD_formatePrix(Parent.gstRecherche.nPrixMax)
					Racine.mWD_SAI_Prix.SetValeur(((GWDCPCOL_ProceduresGlobales.fWD_formatePrix( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nPrixMin).OpPlus(" >< "))).OpPlus( GWDCPCOL_ProceduresGlobales.fWD_formatePrix( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nPrixMax)));
				}
				// FEN_EditerRecherche.RafraichitChamps.18 = Parent.gstRecherche.nTypeTransaction
				Racine.mWD_SEL_Type.SetValeur(((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeTransaction);
				// FEN_EditerRecherche.RafraichitChamps.19 (Sélection)
				vLprix_max	= ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeBien;
				// A property type of 0 ticks both boxes, meaning any type.
				if (vLprix_max.OpEgal(0))
				{
					// FEN_EditerRecherche.RafraichitChamps.19.cond1 : <Indifférent>
					Racine.mWD_INT_Type.GetSousElement(1).SetValeur(true);
					// Both boxes ticked is exactly the state fWD_lanceRecherche turns back into 0.
					Racine.mWD_INT_Type.GetSousElement(2).SetValeur(true);
				}
				else
				{
					// 1 leaves only Appartement ticked.
					if (vLprix_max.OpEgal(1))
					{
						// FEN_EditerRecherche.RafraichitChamps.19.cond2 : Appartement
						Racine.mWD_INT_Type.GetSousElement(1).SetValeur(false);
						// With Maison off and Appartement on, a later launch stores 1 again.
						Racine.mWD_INT_Type.GetSousElement(2).SetValeur(true);
					}
					else
					{
						// 2 leaves only Maison ticked.
						if (vLprix_max.OpEgal(2))
						{
							// FEN_EditerRecherche.RafraichitChamps.19.cond3 : Maison
							Racine.mWD_INT_Type.GetSousElement(1).SetValeur(true);
							// Maison on and Appartement off round-trips to 2.
							Racine.mWD_INT_Type.GetSousElement(2).SetValeur(false);
						}
						else
						{
							// FEN_EditerRecherche.RafraichitChamps.19.autre : <Indifférent>
							Racine.mWD_INT_Type.GetSousElement(1).SetValeur(true);
							// Reached for any value other than 0, 1 or 2, for example 5: both
							// boxes end up ticked as for 0, so a later launch stores 0.
							Racine.mWD_INT_Type.GetSousElement(2).SetValeur(true);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the user's choices into gstRecherche, stores it in the project's gtabRecherche
		/// array, saves, refreshes the search list and opens the results. Only the name,
		/// transaction type and property type are read from fields here; location, category, area
		/// and price are used as they stand in the structure.
		/// </summary>
		public void	fWD_lanceRecherche()
		{
			// Holds the array's element count, which bounds the replace loop.
			WDObjet	vLnIndex	= null;
			// Inside the notification scope the steps run in order. The name and transaction type
			// come first, then the property type: both boxes ticked store 0, Maison alone stores
			// 2, and every other state stores 1, so neither box ticked also gives 1. The array
			// update follows, and saving and the list refresh come last, so both already see the
			// updated array when the results open.
			using (GEN_AutoNotifieProcedure GWD_AutoNotifieProcedurePCode = new GEN_AutoNotifieProcedure("LanceRecherche", this))
			{
				// FEN_EditerRecherche.LanceRecherche.245 = SAI_Nom
				((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sNom.SetValeur(Racine.mWD_SAI_Nom);
				// FEN_EditerRecherche.LanceRecherche.249 = SEL_Type
				((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeTransaction.SetValeur(Racine.mWD_SEL_Type);
				// FEN_EditerRecherche.LanceRecherche.247 (Si)
				if (((WDObjet)( Racine.mWD_INT_Type.GetSousElement(1))).GetBool() && ((WDObjet)( Racine.mWD_INT_Type.GetSousElement(2))).GetBool())
				{
					// FEN_EditerRecherche.LanceRecherche.247.248 = 0
					((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeBien.SetValeur(0);
				}
				else
				{
					// FEN_EditerRecherche.LanceRecherche.247.250 = SI(INT_Type.1, 2, 1)
					((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeBien.SetValeur(((WDObjet)( Racine.mWD_INT_Type.GetSousElement(1))).GetBool() ? new WDEntier(2) : new WDEntier(1));
				}
				// FEN_EditerRecherche.LanceRecherche.28 (Si)
				if (Parent.vWD_gnIDRecherche.OpEgal(0))
				{
					// FEN_EditerRecherche.LanceRecherche.28.251 = PROC_PCOL_fWD_donneIDRecherche()
					((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nID.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneIDRecherche());
					// FEN_EditerRecherche.LanceRecherche.28.252 = Insère la ligne à la dernière position
					APITableau.GEN_TableauAjoute(GWDPWP7_Immo.vWD_gtabRecherche, Parent.vWD_gstRecherche);
					// The window now edits the saved search, so a later launch replaces it.
					Parent.vWD_gnIDRecherche.SetValeur(((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nID);
				}
				else
				{
					// Editing an existing search: counts the array to bound a 1-based scan.
					vLnIndex	= new WDEntier(APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
					// FEN_EditerRecherche.LanceRecherche.28.30 (Pour chaque élément de Tableau)
					WDObjet	vLnIndex_28 = new WDEntier(1);
					// Visits indexes 1 to the count inclusive, e.g. 1, 2, 3 for three entries, and
					// replaces every entry whose nID equals the structure's. The loop does not
					// stop at the first match, and when no entry matches nothing is replaced but
					// the search is still saved and shown.
					while (((WDObjet)( vLnIndex_28)).OpInfEgal( vLnIndex))
					{
						// FEN_EditerRecherche.LanceRecherche.28.33 (Si)
						if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement( vLnIndex_28))).mWD_nID)).OpEgal( ((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nID))
						{
							// FEN_EditerRecherche.LanceRecherche.28.36 = Remplace la ligne à l'indice Indice du tableau
							GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(vLnIndex_28).SetValeur(Parent.vWD_gstRecherche);
						}
						// Advances the index; without it the loop would never end.
						vLnIndex_28.vOpInc();
					}
				}
				// FEN_EditerRecherche.LanceRecherche.253 = PROC_PCOL_fWD_sauveRecherches()
				GWDCPCOL_ProceduresGlobales.fWD_sauveRecherches();
				// FEN_EditerRecherche.LanceRecherche.254 = FEN_Rechercher.AfficheRecherches()
				GWDPWP7_Immo.ms_Project.GetGWDFFEN_Rechercher().fWD_afficheRecherches();
				// FEN_EditerRecherche.LanceRecherche.38 = FEN_Résultats(gstRecherche)
				APIIHMCore.GEN_OuvreFille("FEN_Résultats", Parent.vWD_gstRecherche);
			}
		}
		
		/// <summary>
		/// Runs when the window opens. It reads the optional first parameter as the search ID,
		/// creates and registers the two globals, and loads or initialises the search. It ends by
		/// calling fWD_rafraichitChamps so the fields reflect it.
		/// </summary>
		protected override WDObjet	GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet	[]WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_EditerRecherche";
			//boucle d'ajout des paramètres
			base.GEN_vPCODE_DeclarationGlobales(pcode,WD_tabParam);
			// A null parameter array counts as zero parameters, so opening without arguments means
			// a new search with ID 0.
			int	WD_nbParam	= 0;
			if(WD_tabParam != null)
				WD_nbParam = WD_tabParam.Length;
			// Only the first parameter is used; any extra ones are ignored.
			if (0 < WD_nbParam)
				vWD_gnIDRecherche = WD_tabParam[0];
			else
				vWD_gnIDRecherche = new WDEntier(0);
			// Registers each global under its language-level name, first the ID and then the
			// structure.
			base.GEN_AjouteVariableGlobale("gnIDRecherche", vWD_gnIDRecherche);
			// A fresh structure on every opening. For a new search it gets the defaults 'Ma
			// recherche', property type 0 and transaction type 1 just below.
			vWD_gstRecherche = new GWDCSTRecherche();
			base.GEN_AjouteVariableGlobale("gstRecherche", vWD_gstRecherche);
			// FEN_EditerRecherche.Déclarations globales.3 (Si)
			if (Parent.vWD_gnIDRecherche.OpEgal(0))
			{
				// FEN_EditerRecherche.Déclarations globales.3.4 = 'Ma recherche'
				((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_sNom.SetValeur("Ma recherche");
				// FEN_EditerRecherche.Déclarations globales.3.5 = 0
				((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeBien.SetValeur(0);
				// FEN_EditerRecherche.Déclarations globales.3.6 = 1
				((GWDCSTRecherche)((GWDCSTRecherche)Parent.vWD_gstRecherche)).mWD_nTypeTransaction.SetValeur(1);
			}
			else
			{
				// FEN_EditerRecherche.Déclarations globales.8 = Recherche dans Tableau le : Element.PrimaryKey = Variable (Parent.gnIDRecherche)
				WDObjet	vLnIndex	= new WDEntier(APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
				// FEN_EditerRecherche.Déclarations globales.9 (Pour chaque élément de Tableau)
				WDObjet	vLnIndex_9 = new WDEntier(1);
				// Scans entries 1 to count and copies each one whose nID equals gnIDRecherche into
				// gstRecherche, so with duplicate IDs the last match wins. With no match, or an
				// empty array, the structure stays freshly created without the new-search
				// defaults.
				while (((WDObjet)( vLnIndex_9)).OpInfEgal( vLnIndex))
				{
					// FEN_EditerRecherche.Déclarations globales.12 (Si)
					if (((WDObjet)( ((GWDCSTRecherche)((GWDCSTRecherche)GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement( vLnIndex_9))).mWD_nID)).OpEgal( Parent.vWD_gnIDRecherche))
					{
						// FEN_EditerRecherche.Déclarations globales.15 = Element
						Parent.vWD_gstRecherche.SetValeur(GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(vLnIndex_9));
					}
					// Moves to the next entry; the scan never breaks early.
					vLnIndex_9.vOpInc();
				}
			}
			// FEN_EditerRecherche.Déclarations globales.37 = Appel de la procédure : RafraichitChamps
			Racine.fWD_rafraichitChamps();
			// Returns an empty WDVoid; what this procedure sets up lives in the registered
			// globals.
			return new WDVoid("GEN_vPCODE_Initialisation");
		}
		
		/// <summary>
		/// Pairs each procedure name with its C# method, the same two names the notification labels
		/// use.
		/// </summary>
		protected override void	GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("RafraichitChamps", "fWD_rafraichitChamps");
			GEN_DeclareProcedure("LanceRecherche", "fWD_lanceRecherche");
		}
		
		/// <summary>
		/// Creates every field object; these must exist before GEN_vInitialiserObjet dereferences
		/// them, or those assignments would throw NullReferenceException.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_SAI_Localisation = new GWDSAI_Localisation();
			mWD_SAI_Nom = new GWDSAI_Nom();
			mWD_SAI_Categorie = new GWDSAI_Categorie();
			mWD_SAI_Superficie = new GWDSAI_Superficie();
			mWD_SAI_Prix = new GWDSAI_Prix();
			mWD_SEL_Type = new GWDSEL_Type();
			mWD_INT_Type = new GWDINT_Type();
			mWD_IMG_Clic1 = new GWDIMG_Clic1();
			mWD_IMG_SansNom2 = new GWDIMG_SansNom2();
			mWD_IMG_SansNom3 = new GWDIMG_SansNom3();
			mWD_IMG_SansNom4 = new GWDIMG_SansNom4();
			mWD_IMG_SansNom1 = new GWDIMG_SansNom1();
			// The menu is created with the fields but attached separately as the main menu.
			mWD__Menu = new GWDM_Menu();
		}
		
		/// <summary>
		/// Sets the window's own properties, then hands every field its Racine, Parent and
		/// GEN_Parent before adding it, so handlers inside each field reach the shared structure
		/// through Parent.
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
			base.GEN_QUID = 6641412064;
			base.GEN_CheckSum = "833145424";
			base.GEN_Nom = "FEN_EditerRecherche";
			base.GEN_Type = 1;
			base.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			base.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			base.GEN_OrientationSupportee = 0;
			base.GEN_AscenseursAuto = true;
			// The window registers its fields in this order, and the menu is
			// attached last as the main menu.
			base.GEN_SetModeOuverture(3);
			// Enables window-level events before any field is attached.
			_ActiveEcoute();
			// Racine and Parent both equal this here, since the constructor set Racine to this.
			mWD_SAI_Localisation.Racine = Racine;
			mWD_SAI_Localisation.Parent = this;
			mWD_SAI_Localisation.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SAI_Localisation);
			mWD_SAI_Nom.Racine = Racine;
			mWD_SAI_Nom.Parent = this;
			mWD_SAI_Nom.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SAI_Nom);
			mWD_SAI_Categorie.Racine = Racine;
			mWD_SAI_Categorie.Parent = this;
			mWD_SAI_Categorie.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SAI_Categorie);
			mWD_SAI_Superficie.Racine = Racine;
			mWD_SAI_Superficie.Parent = this;
			mWD_SAI_Superficie.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SAI_Superficie);
			mWD_SAI_Prix.Racine = Racine;
			mWD_SAI_Prix.Parent = this;
			mWD_SAI_Prix.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SAI_Prix);
			mWD_SEL_Type.Racine = Racine;
			mWD_SEL_Type.Parent = this;
			mWD_SEL_Type.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_SEL_Type);
			mWD_INT_Type.Racine = Racine;
			mWD_INT_Type.Parent = this;
			mWD_INT_Type.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_INT_Type);
			// The tap areas are attached after the text fields they cover.
			mWD_IMG_Clic1.Racine = Racine;
			mWD_IMG_Clic1.Parent = this;
			mWD_IMG_Clic1.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_Clic1);
			mWD_IMG_SansNom2.Racine = Racine;
			mWD_IMG_SansNom2.Parent = this;
			mWD_IMG_SansNom2.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_SansNom2);
			mWD_IMG_SansNom3.Racine = Racine;
			mWD_IMG_SansNom3.Parent = this;
			mWD_IMG_SansNom3.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_SansNom3);
			mWD_IMG_SansNom4.Racine = Racine;
			mWD_IMG_SansNom4.Parent = this;
			mWD_IMG_SansNom4.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_SansNom4);
			// The banner is the last field attached.
			mWD_IMG_SansNom1.Racine = Racine;
			mWD_IMG_SansNom1.Parent = this;
			mWD_IMG_SansNom1.GEN_Parent = this;
			base.GEN_AjouteChamp(mWD_IMG_SansNom1);
			// Parent.Racine resolves to this window because Parent is this; GWDM_Menu copies the
			// same value to its option.
			mWD__Menu.Racine = Parent.Racine;
			mWD__Menu.Parent = this;
			mWD__Menu.GEN_Parent = this;
			base.GEN_AjouteMenuPrincipal(mWD__Menu);
		}
	}
} // Fin du Namespace
