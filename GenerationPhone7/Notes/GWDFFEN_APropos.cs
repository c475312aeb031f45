/*
 * Builds a fixed about screen: a 320 by 533 window object with seven child controls, two images
 * and five text labels, each given its position, size, altitude, text and font. GEN_vCreeChamp
 * creates the nested control objects. GEN_vInitialiserObjet then sets the window's own properties
 * and, for each control in turn, points Racine, Parent and GEN_Parent back at the window before
 * registering it with GEN_AjouteChamp. Each nested class overrides GEN_vInitialiserObjet with its
 * own settings and reads the Racine it was given into GEN_Fenetre. The procedure,
 * global-declaration and listener hooks hold no logic beyond setting a label.
 */
using System;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;

namespace GenerationPhone7
{
	public class GWDFFEN_APropos : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		/// <summary>
		/// Root window that every child copies; for this window both Racine and Parent point at the
		/// window itself, set in the constructor.
		/// </summary>
		public GWDFFEN_APropos Racine;
		public GWDFFEN_APropos Parent;
		// Nom du champ WDIMG_Bg
		public GWDIMG_Bg mWD_IMG_Bg;
		// Nom du champ WDIMG_SansNom2
		public GWDIMG_SansNom2 mWD_IMG_SansNom2;
		// Nom du champ WDLIB_Titre
		public GWDLIB_Titre mWD_LIB_Titre;
		// Nom du champ WDLIB_Titre1
		public GWDLIB_Titre1 mWD_LIB_Titre1;
		// Nom du champ WDLIB_Titre2
		public GWDLIB_Titre2 mWD_LIB_Titre2;
		// Nom du champ WDLIB_Titre3
		public GWDLIB_Titre3 mWD_LIB_Titre3;
		// Nom du champ WDLIB_Titre4
		public GWDLIB_Titre4 mWD_LIB_Titre4;
		
		public GWDFFEN_APropos()
		{
			// GEN_vInitialiserObjet copies this.Racine into each child, and each child turns it
			// into GEN_Fenetre, so leaving it null here would give every control a null window.
			this.Racine = this;
			this.Parent = this;
		}



		/// <summary>
		/// Sets only the label naming the current code block and returns an empty WDVoid; the
		/// parameter array is not read.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "D\u00e9clarations globales de FEN_APropos";
			return new WDVoid("");
		}


		/// <summary>
		/// No procedures are declared for this window.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			return ;
		}


		/// <summary>
		/// Empty hook called from GEN_vInitialiserObjet after the window's size and opening mode
		/// are set but before any child is attached, so code added here cannot rely on the controls
		/// being registered.
		/// </summary>
		protected void _ActiveEcoute()
		{
			return ;
		}


		/// <summary>
		/// Only creates the seven controls; their settings come later. GEN_vInitialiserObjet
		/// dereferences every one of these fields, so this method must run before it, or the first
		/// child assignment throws a NullReferenceException.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			this.mWD_IMG_Bg = new GWDFFEN_APropos.GWDIMG_Bg();
			this.mWD_IMG_SansNom2 = new GWDFFEN_APropos.GWDIMG_SansNom2();
			this.mWD_LIB_Titre = new GWDFFEN_APropos.GWDLIB_Titre();
			this.mWD_LIB_Titre1 = new GWDFFEN_APropos.GWDLIB_Titre1();
			this.mWD_LIB_Titre2 = new GWDFFEN_APropos.GWDLIB_Titre2();
			this.mWD_LIB_Titre3 = new GWDFFEN_APropos.GWDLIB_Titre3();
			this.mWD_LIB_Titre4 = new GWDFFEN_APropos.GWDLIB_Titre4();
		}


		protected override void GEN_vInitialiserObjet()
		{
			// QUID and checksum are opaque identifiers handed to the base class as literals;
			// nothing here computes or checks them.
			this.GEN_QUID = 1799577164;
			this.GEN_CheckSum = "783239872";
			this.GEN_Nom = "FEN_APropos";
			this.GEN_Type = 1;
			this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_OrientationSupportee = 0;
			this.GEN_AscenseursAuto = true;
			this.GEN_SetModeOuverture(3);
			// The total size of 320 by 533 equals IMG_Bg's size at position 0,0, so the background
			// image fills the whole window.
			this.GEN_SetTailleTotale(320, 533);
			this._ActiveEcoute();
			// Each control is wired the same way: Racine, Parent and GEN_Parent first, then
			// GEN_AjouteChamp. The control's own initializer copies Racine into GEN_Fenetre, so
			// Racine has to be assigned before that initializer runs. Keep this order when adding
			// a control, and note that the altitudes shown run 1 to 7 in this same order.
			this.mWD_IMG_Bg.Racine = this.Racine;
			this.mWD_IMG_Bg.Parent = this;
			this.mWD_IMG_Bg.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_IMG_Bg);
			this.mWD_IMG_SansNom2.Racine = this.Racine;
			this.mWD_IMG_SansNom2.Parent = this;
			this.mWD_IMG_SansNom2.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_IMG_SansNom2);
			this.mWD_LIB_Titre.Racine = this.Racine;
			this.mWD_LIB_Titre.Parent = this;
			this.mWD_LIB_Titre.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_LIB_Titre);
			this.mWD_LIB_Titre1.Racine = this.Racine;
			this.mWD_LIB_Titre1.Parent = this;
			this.mWD_LIB_Titre1.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_LIB_Titre1);
			this.mWD_LIB_Titre2.Racine = this.Racine;
			this.mWD_LIB_Titre2.Parent = this;
			this.mWD_LIB_Titre2.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_LIB_Titre2);
			this.mWD_LIB_Titre3.Racine = this.Racine;
			this.mWD_LIB_Titre3.Parent = this;
			this.mWD_LIB_Titre3.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_LIB_Titre3);
			this.mWD_LIB_Titre4.Racine = this.Racine;
			this.mWD_LIB_Titre4.Parent = this;
			this.mWD_LIB_Titre4.GEN_Parent = this;
			this.GEN_AjouteChamp(this.mWD_LIB_Titre4);
		}
		/// <summary>
		/// Full-window background image with altitude 1, the lowest value of the seven controls.
		/// </summary>
		public class GWDIMG_Bg : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDIMG_Bg()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				// Racine is assigned by the window before registration; if this initializer ran on
				// an instance the window had not wired, GEN_Fenetre would be null.
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 1813955764;
				this.GEN_CheckSum = "777737309";
				this.GEN_Nom = "IMG_Bg";
				// GEN_Type is 30001 for both images and 3 for all five labels; keep it matching
				// the base class when copying a control.
				this.GEN_Type = 30001;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(0, 0);
				this.GEN_SetTailleInitiale(320, 533);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
				this.GEN_SetStyleLibelle("Segoe WP", -11D, 4278190081u, false, false, false, -1, 0, 0);
				// The image source is an absolute path string, so moving the image files means
				// editing this value and the one in IMG_SansNom2.
				this.GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\bg.png");
				this.SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this._ActiveEcoute();
			}


			/// <summary>
			/// Empty hook; each nested class has its own empty copy, called last in its
			/// initializer.
			/// </summary>
			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDIMG_Bg

		/// <summary>
		/// Header image at y=4, 45 high, so it spans y 4 to 49 and ends just above LIB_Titre at
		/// y=52.
		/// </summary>
		public class GWDIMG_SansNom2 : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDIMG_SansNom2()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 1916646464;
				this.GEN_CheckSum = "778764260";
				this.GEN_Nom = "IMG_SansNom2";
				this.GEN_Type = 30001;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(0, 4);
				this.GEN_SetTailleInitiale(320, 45);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
				this.GEN_SetStyleLibelle("Segoe WP", -11D, 4278190081u, false, false, false, -1, 0, 0);
				this.GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\titre.png");
				// Image mode 6 differs from the background's 3; both values are passed through as
				// they stand.
				this.SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDIMG_SansNom2

		/// <summary>
		/// Version label: with x=83 and width 153 its right edge is at 236, leaving 83 px on the
		/// left and 84 on the right of the 320-wide window, so it sits centred below the header.
		/// </summary>
		public class GWDLIB_Titre : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDLIB_Titre()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 1978046964;
				this.GEN_CheckSum = "779376009";
				this.GEN_Nom = "LIB_Titre";
				this.GEN_Type = 3;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(83, 52);
				this.GEN_SetTailleInitiale(153, 37);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// The version text is a fixed literal, not read from the application, so it must
				// be updated by hand here.
				this.Valeur = new WDChaine("Version 1.0.0.8");
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.GEN_TypeSaisie = 0;
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				// Text colour 8404992, font name, size -11 and the bold, italic and underline
				// flags are repeated in each of the five label classes, so a style change has to
				// be made in every one of them.
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(8404992));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDLIB_Titre

		/// <summary>
		/// Holds the contact address shown after the caption of LIB_Titre4.
		/// </summary>
		public class GWDLIB_Titre1 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDLIB_Titre1()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 2019068964;
				this.GEN_CheckSum = "779786246";
				this.GEN_Nom = "LIB_Titre1";
				this.GEN_Type = 3;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				// x=15 with width 290 puts the right edge at 305, leaving 15 px on each side of
				// the 320-wide window; LIB_Titre1 to LIB_Titre4 all use this column.
				this.GEN_SetPositionInitiale(15, 315);
				this.GEN_SetTailleInitiale(290, 75);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("support@notes.example");
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.GEN_TypeSaisie = 0;
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(8404992));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDLIB_Titre1

		/// <summary>
		/// Footer label: y=491 plus height 37 gives a bottom edge of 528, inside the 533-high
		/// window.
		/// </summary>
		public class GWDLIB_Titre2 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDLIB_Titre2()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 4594132964;
				this.GEN_CheckSum = "805537602";
				this.GEN_Nom = "LIB_Titre2";
				this.GEN_Type = 3;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(15, 491);
				this.GEN_SetTailleInitiale(290, 37);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(5));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				this.Valeur = new WDChaine("Copyright © PC SOFT 2011");
				// Horizontal alignment 1 is shared only with LIB_Titre; the other three labels use
				// 0.
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.GEN_TypeSaisie = 0;
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(8404992));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDLIB_Titre2

		/// <summary>
		/// Description block spanning y 172 to 268, the topmost of the body labels and above
		/// LIB_Titre4 at y=283.
		/// </summary>
		public class GWDLIB_Titre3 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDLIB_Titre3()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 4838354064;
				this.GEN_CheckSum = "807979962";
				this.GEN_Nom = "LIB_Titre3";
				this.GEN_Type = 3;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(15, 172);
				this.GEN_SetTailleInitiale(290, 96);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(6));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// The \r\n forces the line break.
				this.Valeur = new WDChaine("Application de prise de notes\r\nd\u00e9velopp\u00e9e avec WinDev Mobile de PC SOFT.");
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.GEN_TypeSaisie = 0;
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(8404992));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDLIB_Titre3

		/// <summary>
		/// Caption label placed before the contact address held by LIB_Titre1.
		/// </summary>
		public class GWDLIB_Titre4 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_APropos Racine;
			public GWDFFEN_APropos Parent;
			
			public GWDLIB_Titre4()
			{
			}


			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = this.Racine;
				this.GEN_QUID = 5483216764;
				this.GEN_CheckSum = "814428812";
				this.GEN_Nom = "LIB_Titre4";
				this.GEN_Type = 3;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				this.GEN_EtatInitial = 0;
				this.GEN_VisibleInitial = true;
				this.GEN_SetPositionInitiale(15, 283);
				this.GEN_SetTailleInitiale(290, 46);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(7));
				this.GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				// The trailing space after the colon is part of the caption text.
				this.Valeur = new WDChaine("Contact : ");
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				this.GEN_TypeSaisie = 0;
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(8404992));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				// This is the only label in italics.
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(true));
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				this._ActiveEcoute();
			}


			protected void _ActiveEcoute()
			{
				return ;
			}

		} // Fin class GWDLIB_Titre4

	}
}
