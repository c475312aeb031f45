/*
 * Shows the details of one property listing and fills them from a result record passed in when the
 * window opens. The window class holds fifteen nested control classes. Each control's
 * initialisation method only sets its own name, position, size, altitude, styling and starting
 * value; creating and linking the controls happens in the window's GEN_vCreeChamp and
 * GEN_vInitialiserObjet. The global declarations store the first opening parameter in
 * vWD_gStResultat, and the initialisation code then calls fWD_rafraichitChamps, which copies that
 * record's name, description, price, location, type, favourite state and photo into the controls.
 * The star image adds or removes the record's ID in a favourites array held on GWDPWP7_Immo and
 * saves that array after each click.
 */
namespace GenerationPhone7
{
	using System;

	using GARRIRO.Public.IHM;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.WL.Tableau;
	using GARRIRO.Public.WL.Chaine;
	using GARRIRO.Public.WL.Couleur;
				
	public class GWDFFEN_Details : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		/// <summary>
		/// Root window reference. The constructor points it at this instance, and each child
		/// control receives the same reference so code inside a control can reach sibling controls
		/// through Racine.
		/// </summary>
		public GWDFFEN_Details Racine;
		/// <summary>
		/// Also set to this instance by the constructor, so Parent and Racine name the same window
		/// here and either one reaches the same control fields.
		/// </summary>
		public GWDFFEN_Details Parent;
		
		#region Déclarations WLangage
		public GWDIMG_SansNom2 mWD_IMG_SansNom2;
		/// <summary>
		/// Image control that only configures itself. Like every control class below, its
		/// GEN_vInitialiserObjet first copies Racine into GEN_Fenetre (the window assigns Racine
		/// before passing the control to GEN_AjouteChamp), then sets fixed layout and appearance
		/// values. At 0,415 with size 320 by 121 it matches the 320 width of the top bar and lies
		/// behind the price, location and type rows, which run from y 422 to y 530 (481 + 49).
		/// </summary>
		public class GWDIMG_SansNom2 : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 60199864964ul;
				GEN_CheckSum = "1364125880";
				GEN_Nom = "IMG_SansNom2";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(0, 415);
				GEN_SetTailleInitiale(320, 121);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\bg_clic.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0xc0c0c0));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			/// <summary>
			/// Empty, so this control enables no events. Among the controls here, only IMG_Fav's
			/// listener turns on a handler.
			/// </summary>
			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_SansNom1 mWD_IMG_SansNom1;
		/// <summary>
		/// Top bar image across the top of the window, 64 tall. LIB_Nom is placed over it at 6,-2
		/// with height 61. This control's altitude is 2, above IMG_SansNom2's 1; altitudes rise
		/// from 1 to 15 in declaration order.
		/// </summary>
		public class GWDIMG_SansNom1 : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 59535680064ul;
				GEN_CheckSum = "1357483877";
				GEN_Nom = "IMG_SansNom1";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(0, 0);
				GEN_SetTailleInitiale(320, 64);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\top_bar.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(1526228));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_SansNom3 mWD_IMG_SansNom3;
		/// <summary>
		/// Frame behind the photo. It sits at 22,62 with size 276 by 211 and encloses IMG_Photo at
		/// 30,70 with size 260 by 195, leaving 8 units on each side: 22 + 8 = 30, 62 + 8 = 70, 276
		/// - 2*8 = 260, 211 - 2*8 = 195.
		/// </summary>
		public class GWDIMG_SansNom3 : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 116565800064ul;
				GEN_CheckSum = "1927792817";
				GEN_Nom = "IMG_SansNom3";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(22, 62);
				GEN_SetTailleInitiale(276, 211);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
				GEN_SetAncrage(500, 1000, 1000, 1000, 4);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\bg_clic.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(3));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0xc0c0c0));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_Photo mWD_IMG_Photo;
		/// <summary>
		/// Picture of the listing. Its initial value is a default image that stays in place when
		/// the record has no photo, because fWD_rafraichitChamps only replaces the value when
		/// mWD_sPhoto is not empty.
		/// </summary>
		public class GWDIMG_Photo : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11008221764ul;
				GEN_CheckSum = "871510056";
				GEN_Nom = "IMG_Photo";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(30, 70);
				GEN_SetTailleInitiale(260, 195);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
				GEN_SetAncrage(500, 1000, 1000, 1000, 4);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\maison.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_Nom mWD_LIB_Nom;
		/// <summary>
		/// Title label laid over the top bar. Its text "Chargement..." is a placeholder until
		/// fWD_rafraichitChamps writes the record's name into it.
		/// </summary>
		public class GWDLIB_Nom : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11039811964ul;
				GEN_CheckSum = "871823731";
				GEN_Nom = "LIB_Nom";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(6, -2);
				GEN_SetTailleInitiale(263, 61);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("Chargement...");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(1));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(15137531));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_SansNom1 mWD_LIB_SansNom1;
		/// <summary>
		/// Caption for the price row. The caption column starts at x 9 and is 71 wide, so it ends
		/// at 80. The matching value labels start at x 82 on the same rows: 422, 452 and 481.
		/// </summary>
		public class GWDLIB_SansNom1 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11255984064ul;
				GEN_CheckSum = "873985517";
				GEN_Nom = "LIB_SansNom1";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(9, 422);
				GEN_SetTailleInitiale(71, 25);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(6));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				this.Valeur = new WDChaine("Prix : ");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(4014913));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_SansNom2 mWD_LIB_SansNom2;
		/// <summary>
		/// Caption for the location row at y 452. LIB_Localisation holds the value on that row.
		/// </summary>
		public class GWDLIB_SansNom2 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11309684264ul;
				GEN_CheckSum = "874522532";
				GEN_Nom = "LIB_SansNom2";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(9, 452);
				GEN_SetTailleInitiale(71, 25);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(7));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				this.Valeur = new WDChaine("Situé à : ");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(4014913));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_SansNom3 mWD_LIB_SansNom3;
		/// <summary>
		/// Caption for the type row at y 481. LIB_Type holds the value on that row.
		/// </summary>
		public class GWDLIB_SansNom3 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11376766264ul;
				GEN_CheckSum = "875193367";
				GEN_Nom = "LIB_SansNom3";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(9, 481);
				GEN_SetTailleInitiale(71, 25);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(8));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				this.Valeur = new WDChaine("Type : ");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(4014913));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_Prix mWD_LIB_Prix;
		/// <summary>
		/// Price value, filled by fWD_rafraichitChamps with the text returned by the global
		/// fWD_formatePrix. It is the only bold value label.
		/// </summary>
		public class GWDLIB_Prix : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11535882564ul;
				GEN_CheckSum = "876784548";
				GEN_Nom = "LIB_Prix";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(82, 422);
				GEN_SetTailleInitiale(227, 25);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(9));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(1526228));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_Localisation mWD_LIB_Localisation;
		/// <summary>
		/// Location value, filled by fWD_rafraichitChamps in the form town followed by the postcode
		/// in brackets.
		/// </summary>
		public class GWDLIB_Localisation : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11617761164ul;
				GEN_CheckSum = "877603367";
				GEN_Nom = "LIB_Localisation";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(82, 452);
				GEN_SetTailleInitiale(227, 25);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(10));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(1526228));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDLIB_Type mWD_LIB_Type;
		/// <summary>
		/// Type value. At 49 tall it is higher than the other 25-tall rows because
		/// fWD_rafraichitChamps writes two lines into it, separated by a carriage return and line
		/// feed.
		/// </summary>
		public class GWDLIB_Type : GARRIRO.Public.IHM.ChampLibelle.WDLibelle {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 11818986864ul;
				GEN_CheckSum = "879615670";
				GEN_Nom = "LIB_Type";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(82, 481);
				GEN_SetTailleInitiale(227, 49);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(11));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(1526228));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_Fav_off mWD_IMG_Fav_off;
		/// <summary>
		/// Holds the star-off picture. Its x of -252 places it left of the window's origin, away
		/// from the laid-out area. IMG_Fav copies its value whenever the listing is not a
		/// favourite.
		/// </summary>
		public class GWDIMG_Fav_off : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 14741255964ul;
				GEN_CheckSum = "908841159";
				GEN_Nom = "IMG_Fav_off";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(-252, 72);
				GEN_SetTailleInitiale(48, 48);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(12));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\etoile_off.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_Fav_on mWD_IMG_Fav_on;
		/// <summary>
		/// Holds the star-on picture, also placed at a negative x. IMG_Fav copies its value
		/// whenever the listing is a favourite.
		/// </summary>
		public class GWDIMG_Fav_on : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 14791781564ul;
				GEN_CheckSum = "909346461";
				GEN_Nom = "IMG_Fav_on";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(-250, 133);
				GEN_SetTailleInitiale(48, 48);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(13));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\etoile_on.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		public GWDIMG_Fav mWD_IMG_Fav;
		/// <summary>
		/// Favourite star at 275,11 on the top bar. Its picture is switched between the values of
		/// IMG_Fav_on and IMG_Fav_off, and it is the only control here with a click handler.
		/// </summary>
		public class GWDIMG_Fav : GARRIRO.Public.IHM.ChampImage.WDImage {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 14899222564ul;
				GEN_CheckSum = "910420897";
				GEN_Nom = "IMG_Fav";
				GEN_Type = 30001;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(275, 11);
				GEN_SetTailleInitiale(37, 37);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(14));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 4);
				GEN_ValeurInitiale = new WDChaine(@"D:\Mes Projets Mobile\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\Exemples Locaux Pour MAJ\WP7 Immo\images\etoile_off.png");
				SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			#region Code événementiel

			/// <summary>
			/// Clic sur IMG_Fav
			/// </summary>
			protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Clic(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode) {
				#region Code
			pcode.GEN_Libelle = "Clic sur IMG_Fav";
			base.GEN_vPCODE_Clic(pcode);
				WDObjet vLA_3, vLA_4;

					// vLA_3 will hold the record's ID and vLA_4 the position found for that ID in
					// the favourites array.
					vLA_3 = new WDEntier();
					vLA_4 = new WDEntier();
				// Reads the ID from the record the window was opened with. The cast needs
				// vWD_gStResultat to hold a GWDCSTResultat.
				vLA_3.SetValeur(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nID);
				(vLA_4).SetValeur(APITableau.GEN_TableauCherche(GWDPWP7_Immo.vWD_gtabIDFavoris, 2, vLA_3));
				// A search result of -1 means the ID is not yet a favourite. Example: with
				// favourites 12 and 40, ID 7 gives -1, so 7 is added and the star turns on; ID 40
				// is found, so its entry is removed and the star turns off.
				if((vLA_4).OpEgal(- 1)){
					APITableau.GEN_TableauAjoute(GWDPWP7_Immo.vWD_gtabIDFavoris, vLA_3);
					// SetValeur on this control copies in the value of IMG_Fav_on, so the star
					// shows whatever picture that hidden holder carries.
					SetValeur(Parent.mWD_IMG_Fav_on);
				}
				else {
					// Deletes by the position the search returned, not by value. This handler adds
					// an ID only when the search finds nothing, so it never adds a duplicate
					// itself.
					APITableau.GEN_TableauSupprime(GWDPWP7_Immo.vWD_gtabIDFavoris, vLA_4);
					SetValeur(Parent.mWD_IMG_Fav_off);
				}
				// Runs after both branches, so every click saves the updated favourites array
				// through the global procedure.
				GWDCPCOL_ProceduresGlobales.fWD_sauveFavoris();
				return new WDVoid("GEN_vPCODE_Clic");
				#endregion
			}

			protected void _ActiveEcoute()
			{
				// Enables the click event, which runs GEN_vPCODE_Clic above when the star is
				// tapped.
				GEN_ActiveEvenement_Clic();
			}
			
			#endregion
		}
		public GWDHTM_Description mWD_HTM_Description;
		/// <summary>
		/// HTML area below the photo frame, at y 275 and 140 tall, that shows the description. Its
		/// starting content is a placeholder that fWD_rafraichitChamps replaces with a complete
		/// document.
		/// </summary>
		public class GWDHTM_Description : GARRIRO.Public.IHM.ChampHTML.WDChampHTML {
			public GWDFFEN_Details Racine;
			public GWDFFEN_Details Parent;
           
			protected override void GEN_vInitialiserObjet() {
				this.GEN_Fenetre = Racine;
				GEN_QUID = 8759188864ul;
				GEN_CheckSum = "850236771";
				GEN_Nom = "HTM_Description";
				GEN_Type = 23;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(11, 275);
				GEN_SetTailleInitiale(298, 140);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(15));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("HTML"));
				GEN_SetStyleLibelle("MS Shell Dlg", -6d, 0u, false, false, false, -1, 0, 0);
				GEN_ValeurInitiale = new WDChaine(@"<html><body style=""""background-color:#f5f4e0"""">Chargement...</body></html>");
				_ActiveEcoute();
			}
			
			#region Code événementiel

			protected void _ActiveEcoute()
			{
			}
			
			#endregion
		}
		
		
		/// <summary>
		/// Record for the selected listing, taken from the first opening parameter in
		/// GEN_vPCODE_DeclarationGlobales. Each read casts it to GWDCSTResultat, so it must hold
		/// that structure before fWD_rafraichitChamps runs.
		/// </summary>
		public WDObjet vWD_gStResultat;
		/// <summary>
		/// Sets Racine and Parent to this instance, making the window its own root and parent.
		/// GEN_vInitialiserObjet then hands the same reference to every control.
		/// </summary>
		public GWDFFEN_Details()
		{
			Racine = this;
			Parent = this;
		}
		
		/// <summary>
		/// Rafraîchissement des champs de la fenêtre
		/// </summary>
		public void fWD_rafraichitChamps()
		{
			// The notifier uses the name "RafraichitChamps", the same name registered in
			// GEN_vDeclareProcedures. The finally block disposes it, so it is released even if a
			// step below throws.
			GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_AutoNotifieProcedure TMP_WD_notif_procedure = new GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_AutoNotifieProcedure("RafraichitChamps", this);
			try
			{
				#region Code
				// vLA_12 is reused: it first builds the description's HTML, then holds the
				// property-type word.
				WDObjet vLA_12;
				
				// Initialisation de informations sur le résultat sélectionné
				
				vLA_12 = new WDChaine();
				// Copies the record's name over the "Chargement..." placeholder.
				Racine.mWD_LIB_Nom.SetValeur(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sNom);
				// Leaves the style attribute open; the colours and the closing of the tag are
				// appended below.
				vLA_12.SetValeur("<html><body style=\"");
				// A system theme value of 2 selects a white background with black text. Any other
				// value selects a black background with white text.
				if(APICouleur.GEN_SysTheme().OpEgal(2)){
					(vLA_12).SetValeur((vLA_12).OpPlus("background-color:#FFFFFF;color:#000000;"));
				}
				else {
					(vLA_12).SetValeur((vLA_12).OpPlus("background-color:#000000;color:#FFFFFF;"));
				}
				(vLA_12).SetValeur((vLA_12).OpPlus((new WDChaine("\">")).OpPlus((((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sDescription)).OpPlus("</body></html>")));
				// Example: description "Beau T3" with theme 2 gives <html><body
				// style="background-color:#FFFFFF;color:#000000;">Beau T3</body></html>. The
				// description is inserted as it is, without change.
				Racine.mWD_HTM_Description.SetValeur(vLA_12);
				
				// Price formatting is left to the global fWD_formatePrix.
				Racine.mWD_LIB_Prix.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_formatePrix(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nPrix));
				// Example: town Lyon and postcode 69003 give "Lyon (69003)".
				Racine.mWD_LIB_Localisation.SetValeur((((((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sVille).OpPlus(" (")).OpPlus(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sCodePostal)).OpPlus(")"));

					// Only type 1 gives "Appartement". Every other value, including 0, gives
					// "Maison".
					if(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nTypeBien.OpEgal(1)){
					vLA_12.SetValeur("Appartement");
				}
				else {
					vLA_12.SetValeur("Maison");
				}
				// Example: type 1, 3 rooms and surface 65 give "Appartement 3 pièces", a line
				// break, then "65 m²". The two lines are why LIB_Type is taller than the other
				// rows.
				Racine.mWD_LIB_Type.SetValeur((((((((((vLA_12).OpPlus(" ")).OpPlus(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nNbPiece)).OpPlus(" pièces")).OpPlus("\r\n")).OpPlus(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nSurface)).OpPlus(" m²")))));

				// Affichage du "top bar" du choix utilisateur

					if(((APITableau.GEN_TableauCherche(GWDPWP7_Immo.vWD_gtabIDFavoris, 2, ((GWDCSTResultat)Parent.vWD_gStResultat).mWD_nID)).OpDiff(- 1))){
					// Any search result other than -1 means the ID is already a favourite, so the
					// star starts with the on picture. This is the same array lookup the click
					// handler uses.
					Racine.mWD_IMG_Fav.SetValeur(Racine.mWD_IMG_Fav_on);
				}
				else {
					Racine.mWD_IMG_Fav.SetValeur(Racine.mWD_IMG_Fav_off);
				}
				// An empty photo path leaves the default picture set as IMG_Photo's initial value.
				if(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sPhoto.OpDiff("")){
					Racine.mWD_IMG_Photo.SetValeur(((GWDCSTResultat)Parent.vWD_gStResultat).mWD_sPhoto);
				}
				#endregion
			}
			finally
			{
				// The null check comes before Dispose. The notifier is created at the top, outside
				// the try block.
				if(TMP_WD_notif_procedure != null) TMP_WD_notif_procedure.Dispose();
			}
		}
		#endregion
		
		#region Code global
		/// <summary>
		/// Déclarations globales de FEN_Détails
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, params WDObjet[] WD_tabParam)
		{
			#region Code

			// Labels the running code context before the base declarations run.
			pcode.GEN_Libelle = "Déclarations globales de FEN_Détails";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			// Counts the opening parameters. A null array counts as zero.
			int WD_nNBParam = 0;
			if(WD_tabParam != null)
			{
				WD_nNBParam = WD_tabParam.Length;
			}
			if(0 < WD_nNBParam)
			{
				// Only the first parameter is used; any extra parameters are ignored.
				vWD_gStResultat = WD_tabParam[0];
			}
			else
			{
				// Opening the window without parameters leaves the field null.
				vWD_gStResultat = null;
			}
			// Registers the field's value with the window's global variables under the name
			// gStRésultat.
			base.GEN_AjouteVariableGlobale("gStRésultat", vWD_gStResultat);
			return new WDVoid("");

			#endregion
		}
		
		/// <summary>
		/// Initialisation de FEN_Détails : rafraîchissement des champs de la fenêtre
		/// </summary>
		protected override WDObjet GEN_vPCODE_Initialisation(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			#region Code
			// Initialisation does nothing except refresh the controls. The refresh reads
			// vWD_gStResultat, so it depends on the global declarations having already stored the
			// record.
			Racine.fWD_rafraichitChamps();
			return new WDVoid("GEN_vPCODE_Initialisation");
			#endregion
		}
		/// <summary>
		/// Déclaration des procédures internes de la fenêtre.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			#region Code
			// Maps the name "RafraichitChamps" to the method name. This is the name the notifier
			// in fWD_rafraichitChamps reports.
			this.GEN_DeclareProcedure("RafraichitChamps", "fWD_rafraichitChamps");
			#endregion
		}
		#endregion
		#region Ecoute

		/// <summary>
		/// The window-level listener is empty, so no window events are enabled here.
		/// </summary>
		protected void _ActiveEcoute()
		{
		}
		
		#endregion
		/// <summary>
		/// Creates all fifteen control instances. They must exist before GEN_vInitialiserObjet
		/// reads their fields, or those assignments would dereference null.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			this.mWD_IMG_SansNom2 = new GWDIMG_SansNom2();
				
			this.mWD_IMG_SansNom1 = new GWDIMG_SansNom1();
				
			this.mWD_IMG_SansNom3 = new GWDIMG_SansNom3();
				
			this.mWD_IMG_Photo = new GWDIMG_Photo();
				
			this.mWD_LIB_Nom = new GWDLIB_Nom();
				
			this.mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
				
			this.mWD_LIB_SansNom2 = new GWDLIB_SansNom2();
				
			this.mWD_LIB_SansNom3 = new GWDLIB_SansNom3();
				
			this.mWD_LIB_Prix = new GWDLIB_Prix();
				
			this.mWD_LIB_Localisation = new GWDLIB_Localisation();
				
			this.mWD_LIB_Type = new GWDLIB_Type();
				
			this.mWD_IMG_Fav_off = new GWDIMG_Fav_off();
				
			this.mWD_IMG_Fav_on = new GWDIMG_Fav_on();
				
			this.mWD_IMG_Fav = new GWDIMG_Fav();
				
			this.mWD_HTM_Description = new GWDHTM_Description();
				
		}
		/// <summary>
		/// Sets the window's identity and options, then for each control assigns Racine, Parent and
		/// GEN_Parent before GEN_AjouteChamp, in the same order the controls were created.
		/// </summary>
		protected override void GEN_vInitialiserObjet() {
			GEN_QUID = 10199498764ul;
			GEN_CheckSum = "869068177";
			GEN_Nom = "FEN_Détails";
			GEN_Type = 1;
			SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			
			GEN_SetModeOuverture(3);
			
			// Runs the window listener before any control is attached.
			this._ActiveEcoute();
			// Racine already refers to this window through the constructor, so each control's
			// Racine and Parent end up as the same object.
			this.mWD_IMG_SansNom2.Racine = Racine;
			this.mWD_IMG_SansNom2.Parent = this;
			this.mWD_IMG_SansNom2.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_SansNom2);
			this.mWD_IMG_SansNom1.Racine = Racine;
			this.mWD_IMG_SansNom1.Parent = this;
			this.mWD_IMG_SansNom1.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_SansNom1);
			this.mWD_IMG_SansNom3.Racine = Racine;
			this.mWD_IMG_SansNom3.Parent = this;
			this.mWD_IMG_SansNom3.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_SansNom3);
			this.mWD_IMG_Photo.Racine = Racine;
			this.mWD_IMG_Photo.Parent = this;
			this.mWD_IMG_Photo.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_Photo);
			this.mWD_LIB_Nom.Racine = Racine;
			this.mWD_LIB_Nom.Parent = this;
			this.mWD_LIB_Nom.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_Nom);
			this.mWD_LIB_SansNom1.Racine = Racine;
			this.mWD_LIB_SansNom1.Parent = this;
			this.mWD_LIB_SansNom1.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_SansNom1);
			this.mWD_LIB_SansNom2.Racine = Racine;
			this.mWD_LIB_SansNom2.Parent = this;
			this.mWD_LIB_SansNom2.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_SansNom2);
			this.mWD_LIB_SansNom3.Racine = Racine;
			this.mWD_LIB_SansNom3.Parent = this;
			this.mWD_LIB_SansNom3.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_SansNom3);
			this.mWD_LIB_Prix.Racine = Racine;
			this.mWD_LIB_Prix.Parent = this;
			this.mWD_LIB_Prix.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_Prix);
			this.mWD_LIB_Localisation.Racine = Racine;
			this.mWD_LIB_Localisation.Parent = this;
			this.mWD_LIB_Localisation.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_Localisation);
			this.mWD_LIB_Type.Racine = Racine;
			this.mWD_LIB_Type.Parent = this;
			this.mWD_LIB_Type.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_LIB_Type);
			this.mWD_IMG_Fav_off.Racine = Racine;
			this.mWD_IMG_Fav_off.Parent = this;
			this.mWD_IMG_Fav_off.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_Fav_off);
			this.mWD_IMG_Fav_on.Racine = Racine;
			this.mWD_IMG_Fav_on.Parent = this;
			this.mWD_IMG_Fav_on.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_Fav_on);
			// The star is attached after both of its picture holders. Its click handler copies
			// their values through Parent.
			this.mWD_IMG_Fav.Racine = Racine;
			this.mWD_IMG_Fav.Parent = this;
			this.mWD_IMG_Fav.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_IMG_Fav);
			// The description area is attached last, matching its last place in GEN_vCreeChamp and
			// its top altitude of 15.
			this.mWD_HTM_Description.Racine = Racine;
			this.mWD_HTM_Description.Parent = this;
			this.mWD_HTM_Description.GEN_Parent = this;
			GEN_AjouteChamp(this.mWD_HTM_Description);
		}
	}
}
