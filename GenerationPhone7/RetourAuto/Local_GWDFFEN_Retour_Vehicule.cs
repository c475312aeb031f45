 /*
  * Defines the vehicle-return window and its eight controls: three buttons along the bottom, two
  * reserve buttons, a date input, a multi-line observations input and two labels. GEN_vCreeChamp
  * must run before GEN_vInitialiserObjet, because the window's initialisation dereferences every
  * control field to give it Racine, Parent and GEN_Parent and to register it with GEN_AjouteChamp.
  * GEN_vPCODE_DeclarationGlobales then takes the first parameter as the car id and loads the car
  * object into vWD_gclCar. It fills the name label, date and observations from that object and
  * shows the reserve count. The click handlers and fWD_afficheNbReserve all cast vWD_gclCar's
  * value to GWDCCVoiture, so they rely on the global declarations having run first.
  */
 using System;
 using System.Net.Sockets;
 using System.Xml.Xsl;
 using Microsoft.Phone.Controls;
 using Microsoft.Phone.Shell;
 using System.Windows;
 using System.Windows.Controls;
 using GARRIRO.Public.Core;
 using GARRIRO.Public.Core.Types;
 using GARRIRO.Public.Core.Contexte;
 using GARRIRO.Interne.Core;
 using GARRIRO.Interne.Core.ObjetAPCode;
 using GARRIRO.Public.WL;
 using GARRIRO.Interne.IHM;
 using GARRIRO.Interne.IHM.IHMCore;
 using GARRIRO.Public.IHM.IHMCore;
 using GARRIRO.Public.IHM.ChampBouton;
 using GARRIRO.Public.IHM.ChampLibelle;
 using GARRIRO.Public.IHM.ChampSaisie;
 using GenerationPhone7;
       
       
       namespace GenerationPhone7
       {
      /// <summary>
      /// Window class; the nested control classes reach its state through their Racine and Parent
      /// fields, which all point back to one instance of this class.
      /// </summary>
      public class GWDFFEN_Retour_Vehicule : WDFenetre { 
      /// <summary>
      /// The constructor sets both Racine and Parent to the window itself, so Racine.x and Parent.x
      /// in this class read the same object's members.
      /// </summary>
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      
      ///<summary>
      ///Bouton [BTN_Annuler]:WPBTN_Std
      ///</summary>
      public GWDBTN_Annuler mWD_BTN_Annuler;
      
      /// <summary>
      /// Button whose click calls GEN_Ferme and nothing else, leaving the car object's fields as
      /// they were.
      /// </summary>
      public class GWDBTN_Annuler : GARRIRO.Public.IHM.ChampBouton.WDBouton { 
      /// <summary>
      /// Racine and Parent are null until the window's GEN_vInitialiserObjet assigns them;
      /// GEN_vInitialiserObjet here copies Racine into GEN_Fenetre, so it relies on that assignment
      /// having been made.
      /// </summary>
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			// Every control in this window carries its own distinct GEN_QUID and GEN_CheckSum
      			// pair.
      			GEN_QUID = 8998950764;
      			GEN_CheckSum = "647876663";
      			GEN_Nom = "BTN_Annuler";
      			GEN_Type = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			// Annuler sits at x 160 and Valider at x 0, each 160 wide, so together they span 0
      			// to 320, the full width given in GEN_SetTailleTotale; y 480 plus height 48 ends
      			// at 528, inside the total height of 533.
      			GEN_SetPositionInitiale( 160, 480);
      			GEN_SetTailleInitiale( 160, 48);
      			// Altitudes run from 1 to 8 in the same order the controls are created in
      			// GEN_vCreeChamp; each control has a different value.
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 1));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Annuler"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImage, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageEtat, new GARRIRO.Public.Core.Types.WDEntier( 1));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFond, new GARRIRO.Public.Core.Types.WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFondEtat, new GARRIRO.Public.Core.Types.WDEntier( 5));
      			GEN_NbEtapesAnimation = 1;
      			GEN_PositionLibelle = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			GEN_StyleSurvol_PositionLibelle = 4;
      			GEN_StyleSurvol_Couleur = 16777215;
      			GEN_StyleSurvol_CouleurFond = 0;
      			GEN_StyleSurvol_NomPolice = "Segoe WP";
      			GEN_StyleSurvol_Taille = -11;
      			GEN_StyleSurvol_Gras = false;
      			GEN_StyleSurvol_Souligne = false;
      			GEN_StyleSurvol_Italique = false;
      			// The pressed style matches the hover style and the normal properties in every
      			// value except Couleur, which is 0 here instead of 16777215.
      			GEN_StyleEnfonce_PositionLibelle = 4;
      			GEN_StyleEnfonce_Couleur = 0;
      			GEN_StyleEnfonce_CouleurFond = 0;
      			GEN_StyleEnfonce_NomPolice = "Segoe WP";
      			GEN_StyleEnfonce_Taille = -11;
      			GEN_StyleEnfonce_Gras = false;
      			GEN_StyleEnfonce_Souligne = false;
      			GEN_StyleEnfonce_Italique = false;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 0));
      // Click listening is switched on only after every property above has been set.
      _ActiveEcoute();
      } 
      // Procédure de clic

      protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) { 
      // The label is set before the base handler runs, so it is in place for the whole call.
      pcode.GEN_Libelle= "Clic sur BTN_Annuler";
    

      // The base handler runs first; the button's own action follows it.
      base.GEN_vPCODE_Clic(pcode);
      
          {
            {
                      {
                    // GEN_Ferme is the last step, after any changes to shared state in the
                    // handler.
                    GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
                  }
            }
      }
      
      // The handler returns a WDVoid named after itself; no result value is produced.
      return new WDVoid("GEN_vPCODE_Clic"); } 
      /// <summary>
      /// Button version of _ActiveEcoute: it enables the click event so GEN_vPCODE_Clic is
      /// reachable. The input and label classes have empty versions and so register no click.
      /// </summary>
      protected void _ActiveEcoute(){
      base.GEN_ActiveEvenement_Clic();
      } 
      }
      
      ///<summary>
      ///Bouton [BTN_Valider]:WPBTN_Std
      ///</summary>
      public GWDBTN_Valider mWD_BTN_Valider;
      
      /// <summary>
      /// Button that clears the car's m_bSortie flag, refreshes the vehicle-choice window and then
      /// closes.
      /// </summary>
      public class GWDBTN_Valider : GARRIRO.Public.IHM.ChampBouton.WDBouton { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 9012842664;
      			GEN_CheckSum = "648015590";
      			GEN_Nom = "BTN_Valider";
      			GEN_Type = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			GEN_SetPositionInitiale( 0, 480);
      			GEN_SetTailleInitiale( 160, 48);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 2));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Valider"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImage, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageEtat, new GARRIRO.Public.Core.Types.WDEntier( 1));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFond, new GARRIRO.Public.Core.Types.WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFondEtat, new GARRIRO.Public.Core.Types.WDEntier( 5));
      			GEN_NbEtapesAnimation = 1;
      			GEN_PositionLibelle = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			GEN_StyleSurvol_PositionLibelle = 4;
      			GEN_StyleSurvol_Couleur = 16777215;
      			GEN_StyleSurvol_CouleurFond = 0;
      			GEN_StyleSurvol_NomPolice = "Segoe WP";
      			GEN_StyleSurvol_Taille = -11;
      			GEN_StyleSurvol_Gras = false;
      			GEN_StyleSurvol_Souligne = false;
      			GEN_StyleSurvol_Italique = false;
      			GEN_StyleEnfonce_PositionLibelle = 4;
      			GEN_StyleEnfonce_Couleur = 0;
      			GEN_StyleEnfonce_CouleurFond = 0;
      			GEN_StyleEnfonce_NomPolice = "Segoe WP";
      			GEN_StyleEnfonce_Taille = -11;
      			GEN_StyleEnfonce_Gras = false;
      			GEN_StyleEnfonce_Souligne = false;
      			GEN_StyleEnfonce_Italique = false;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 0));
      _ActiveEcoute();
      } 
      // Procédure de clic

      protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) { 
      // Same pattern as the other buttons: the label is set, then the base handler runs, then the
      // actions.
      pcode.GEN_Libelle= "Clic sur BTN_Valider";
    

      base.GEN_vPCODE_Clic(pcode);
      
          {
            {
                      {
                    ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_bSortie.SetValeur( false );
                    // Order matters: m_bSortie is written on the shared car object just before
                    // this line. fWD_remplirZR on the window from GetGWDFFEN_Choix_du_vehicule is
                    // called after that write and before GEN_Ferme.
                    GWDPWP_Retour_Auto_FENVALIN18.ms_Project.GetGWDFFEN_Choix_du_vehicule().fWD_remplirZR();
                    // Closing comes last so the car update and the refresh call above are both
                    // done first.
                    GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
                  }
            }
      }
      
      return new WDVoid("GEN_vPCODE_Clic"); } 
      protected void _ActiveEcoute(){
      base.GEN_ActiveEvenement_Clic();
      } 
      }
      
      ///<summary>
      ///Saisie [SAI_Retour_le]:WPSAI_Std
      ///</summary>
      public GWDSAI_Retour_le mWD_SAI_Retour_le;
      
      /// <summary>
      /// Single-line input labelled "Retour le :"; GEN_vPCODE_DeclarationGlobales fills it with the
      /// result of GEN_DateDuJour when the window opens.
      /// </summary>
      public class GWDSAI_Retour_le : GARRIRO.Public.IHM.ChampSaisie.WDSaisie { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 9492731164;
      			GEN_CheckSum = "652906500";
      			GEN_Nom = "SAI_Retour_le";
      			GEN_Type = 20002;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			// The label part starts at x 5 and the entry zone is placed with
      			// GEN_PositionZoneSaisie 109 and GEN_LargeurZoneSaisie 126.
      			GEN_SetPositionInitiale( 5, 40);
      			GEN_SetTailleInitiale( 230, 44);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 3));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
      			// GEN_TypeSaisie 2 and the "UseSystemMask" mask below are set only on this input;
      			// the observations input uses type 0 and mask 0.
      			GEN_TypeSaisie = 2;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Retour le :"));
      			GEN_SetStyleLibelle( "Segoe WP", -11, 16777215, false, false, false, 4, 0, 0);
      			GEN_SetStyleSaisie( "Segoe WP", -11, 0, false, false);
      			GEN_PositionZoneSaisie = 109;
      			GEN_LargeurZoneSaisie = 126;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier( 2));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDChaine( "UseSystemMask"));
      			// Single-line, unlike SAI_Observations, which sets PropMultiligne to true.
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMultiligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 12566463));
      _ActiveEcoute();
      } 
      /// <summary>
      /// Empty: no events are enabled for this input.
      /// </summary>
      protected void _ActiveEcoute(){
      } 
      }
      
      ///<summary>
      ///Libellé [LIB_NomVoiture]:WPLBL_Std
      ///</summary>
      public GWDLIB_NomVoiture mWD_LIB_NomVoiture;
      
      /// <summary>
      /// Label for the car name; its text is overwritten during global declarations with the car
      /// object's m_sNomVoiture.
      /// </summary>
      public class GWDLIB_NomVoiture : GARRIRO.Public.IHM.ChampLibelle.WDLibelle { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 9868139664;
      			GEN_CheckSum = "656568203";
      			GEN_Nom = "LIB_NomVoiture";
      			GEN_Type = 3;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			GEN_SetPositionInitiale( 5, 5);
      			GEN_SetTailleInitiale( 325, 30);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 4));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
     			// "NomVoiture" is only the initial text; it is replaced as soon as
     			// GEN_vPCODE_DeclarationGlobales runs.
     			Valeur = new GARRIRO.Public.Core.Types.WDChaine( "NomVoiture");
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( -16777216));
      			GEN_TypeSaisie = 0;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      _ActiveEcoute();
      } 
      protected void _ActiveEcoute(){
      } 
      }
      
      ///<summary>
      ///Libellé [LIB_Reserve]:WPLBL_Std
      ///</summary>
      public GWDLIB_Reserve mWD_LIB_Reserve;
      
      /// <summary>
      /// Label showing the reserve count; only fWD_afficheNbReserve writes its text after
      /// initialisation.
      /// </summary>
      public class GWDLIB_Reserve : GARRIRO.Public.IHM.ChampLibelle.WDLibelle { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 13173057364;
      			GEN_CheckSum = "689620348";
      			GEN_Nom = "LIB_Reserve";
      			GEN_Type = 3;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			GEN_SetPositionInitiale( 5, 385);
      			GEN_SetTailleInitiale( 190, 35);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 5));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
     			// This initial text never stays visible once global declarations have run.
     			// fWD_afficheNbReserve replaces it, and for a count of 0 it writes "aucune
     			// réserve", not "0 réserves".
     			Valeur = new GARRIRO.Public.Core.Types.WDChaine( "0 réserves");
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( -16777216));
      			GEN_TypeSaisie = 0;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      _ActiveEcoute();
      } 
      protected void _ActiveEcoute(){
      } 
      }
      
      ///<summary>
      ///Bouton [BTN_Réinit]:WPBTN_Std
      ///</summary>
      public GWDBTN_Reinit mWD_BTN_Reinit;
      
      /// <summary>
      /// Button that resets the car's reserve count to zero and redisplays it.
      /// </summary>
      public class GWDBTN_Reinit : GARRIRO.Public.IHM.ChampBouton.WDBouton { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 13705671164;
      			GEN_CheckSum = "694947091";
      			GEN_Nom = "BTN_Réinit";
      			GEN_Type = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			// At x 210 and width 110 the button's right edge is at 320, the window's total
      			// width; Ajouter uses the same x and width.
      			GEN_SetPositionInitiale( 210, 425);
      			GEN_SetTailleInitiale( 110, 48);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 6));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Réinit."));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImage, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageEtat, new GARRIRO.Public.Core.Types.WDEntier( 1));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFond, new GARRIRO.Public.Core.Types.WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFondEtat, new GARRIRO.Public.Core.Types.WDEntier( 5));
      			GEN_NbEtapesAnimation = 1;
      			GEN_PositionLibelle = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			GEN_StyleSurvol_PositionLibelle = 4;
      			GEN_StyleSurvol_Couleur = 16777215;
      			GEN_StyleSurvol_CouleurFond = 0;
      			GEN_StyleSurvol_NomPolice = "Segoe WP";
      			GEN_StyleSurvol_Taille = -11;
      			GEN_StyleSurvol_Gras = false;
      			GEN_StyleSurvol_Souligne = false;
      			GEN_StyleSurvol_Italique = false;
      			GEN_StyleEnfonce_PositionLibelle = 4;
      			GEN_StyleEnfonce_Couleur = 0;
      			GEN_StyleEnfonce_CouleurFond = 0;
      			GEN_StyleEnfonce_NomPolice = "Segoe WP";
      			GEN_StyleEnfonce_Taille = -11;
      			GEN_StyleEnfonce_Gras = false;
      			GEN_StyleEnfonce_Souligne = false;
      			GEN_StyleEnfonce_Italique = false;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 0));
      _ActiveEcoute();
      } 
      // Procédure de clic

      protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) { 
      // Label, then base handler, then actions, as in the other click handlers.
      pcode.GEN_Libelle= "Clic sur BTN_Réinit";
    

      base.GEN_vPCODE_Clic(pcode);
      
          {
            {
                      {
                    ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_nNbReserve.SetValeur( 0 );
                    // Runs after m_nNbReserve is set to 0 just above. fWD_afficheNbReserve then
                    // takes its first branch and the label reads "aucune réserve". Without this
                    // call the label would keep showing the old count.
                    Racine.fWD_afficheNbReserve();
                  }
            }
      }
      
      return new WDVoid("GEN_vPCODE_Clic"); } 
      protected void _ActiveEcoute(){
      base.GEN_ActiveEvenement_Clic();
      } 
      }
      
      ///<summary>
      ///Saisie [SAI_Observations]:WPSAI_Std
      ///</summary>
      public GWDSAI_Observations mWD_SAI_Observations;
      
      /// <summary>
      /// Multi-line input for observations, filled from the car object's m_sObservation when the
      /// window opens.
      /// </summary>
      public class GWDSAI_Observations : GARRIRO.Public.IHM.ChampSaisie.WDSaisie { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 14246924364;
      			GEN_CheckSum = "700368311";
      			GEN_Nom = "SAI_Observations";
      			GEN_Type = 20001;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			// At x 5 with width 308 the field ends at 313 of the 320 total width, and from y
      			// 85 with height 285 it reaches y 370.
      			GEN_SetPositionInitiale( 5, 85);
      			GEN_SetTailleInitiale( 308, 285);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 7));
      			// This is the only control that grows in width and height (10). The others stay (0) or follow the bottom edge (1).
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
      			GEN_TypeSaisie = 0;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Observations :"));
     			GEN_SetStyleLibelle( "Segoe WP", -11, 16777215, false, false, false, 3, 0, 0);
      			GEN_SetStyleSaisie( "Segoe WP", -11, 0, false, false);
      			// The entry zone starts at 5 and is 308 wide, the same width as the whole control.
      			GEN_PositionZoneSaisie = 5;
      			GEN_LargeurZoneSaisie = 308;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier( 0));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMultiligne, new GARRIRO.Public.Core.Types.WDBooleen( true));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 12566463));
      _ActiveEcoute();
      } 
      /// <summary>
      /// Empty: the observations input enables no events.
      /// </summary>
      protected void _ActiveEcoute(){
      } 
      }
      
      ///<summary>
      ///Bouton [BTN_Ajouter]:WPBTN_Std
      ///</summary>
      public GWDBTN_Ajouter mWD_BTN_Ajouter;
      
      /// <summary>
      /// Button that opens FEN_SaisieReserve as a child window for the current car.
      /// </summary>
      public class GWDBTN_Ajouter : GARRIRO.Public.IHM.ChampBouton.WDBouton { 
      public GWDFFEN_Retour_Vehicule Racine; 
      public GWDFFEN_Retour_Vehicule Parent;
      // Initialisation de l'objet champ dans les classes générées.
      protected override void GEN_vInitialiserObjet() { 
      			base.GEN_Fenetre = Racine;
      			GEN_QUID = 14392115964;
      			GEN_CheckSum = "701813488";
      			GEN_Nom = "BTN_Ajouter";
      			GEN_Type = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			GEN_EtatInitial = 0;
      			GEN_VisibleInitial = true;
      			// Placed at y 380 with height 48; Reinit sits at y 425, and both share x 210 and
      			// width 110.
      			GEN_SetPositionInitiale( 210, 380);
      			GEN_SetTailleInitiale( 110, 48);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier( 8));
      			GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine( "Ajouter"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImage, new GARRIRO.Public.Core.Types.WDChaine( ""));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageEtat, new GARRIRO.Public.Core.Types.WDEntier( 1));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFond, new GARRIRO.Public.Core.Types.WDChaine( "D:\\source.applicatif\\Tortoise\\GartaTia\\18.0\\WP Retour Auto FENVALIN18\\WinPhone 7_Btn_Std.png"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageFondEtat, new GARRIRO.Public.Core.Types.WDEntier( 5));
      			GEN_NbEtapesAnimation = 1;
      			GEN_PositionLibelle = 4;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier( 16777215));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine( "Segoe WP"));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier( -11));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen( false));
      			GEN_StyleSurvol_PositionLibelle = 4;
      			GEN_StyleSurvol_Couleur = 16777215;
      			GEN_StyleSurvol_CouleurFond = 0;
      			GEN_StyleSurvol_NomPolice = "Segoe WP";
      			GEN_StyleSurvol_Taille = -11;
      			GEN_StyleSurvol_Gras = false;
      			GEN_StyleSurvol_Souligne = false;
      			GEN_StyleSurvol_Italique = false;
      			GEN_StyleEnfonce_PositionLibelle = 4;
      			GEN_StyleEnfonce_Couleur = 0;
      			GEN_StyleEnfonce_CouleurFond = 0;
      			GEN_StyleEnfonce_NomPolice = "Segoe WP";
      			GEN_StyleEnfonce_Taille = -11;
      			GEN_StyleEnfonce_Gras = false;
      			GEN_StyleEnfonce_Souligne = false;
      			GEN_StyleEnfonce_Italique = false;
      			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 0));
      _ActiveEcoute();
      } 
      // Procédure de clic

      protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) { 
      pcode.GEN_Libelle= "Clic sur BTN_Ajouter";
    

      base.GEN_vPCODE_Clic(pcode);
      
          {
            {
                      {
                    // The only parameter passed is vWD_gnIDCar, the car id received by this
                    // window. This handler does not call fWD_afficheNbReserve, so the reserve
                    // label is not refreshed here.
                    GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_OuvreFille("FEN_SaisieReserve", new WDObjet[] { Parent.vWD_gnIDCar });
                  }
            }
      }
      
      return new WDVoid("GEN_vPCODE_Clic"); } 
      /// <summary>
      /// Enables the click event so GEN_vPCODE_Clic above can run.
      /// </summary>
      protected void _ActiveEcoute(){
      base.GEN_ActiveEvenement_Clic();
      } 
      }
      
       /// <summary>
       /// Car id from the first window parameter, or null when no parameter was passed; it is also
       /// passed on to FEN_SaisieReserve.
       /// </summary>
       public WDObjet vWD_gnIDCar; 
       /// <summary>
       /// Dynamic instance wrapping a GWDCCVoiture. It is null until GEN_vPCODE_DeclarationGlobales
       /// creates it, and every handler and fWD_afficheNbReserve casts its GetValeur result to
       /// GWDCCVoiture, so they depend on that having run.
       /// </summary>
       public WDObjet vWD_gclCar; 
      /// <summary>
      /// The constructor only wires the window to itself; controls and globals are set up later by
      /// the overridden GEN_ methods.
      /// </summary>
      public GWDFFEN_Retour_Vehicule () 
      {
      // Gives the window's own code the same Racine/Parent access path that the nested controls
      // use.
      Racine = this;
      Parent = this;
      } 
      /// <summary>
      /// Writes the reserve count from the car object into LIB_Reserve in one of three forms. 0
      /// gives "aucune réserve" and 1 gives "1 réserve". Any other value, negatives included, goes
      /// through GEN_ChaineConstruit with the template "%1 réserves", e.g. 3 is passed as the
      /// argument for %1.
      /// </summary>
      public void fWD_afficheNbReserve()
      {
      // The notification object is created before the try block so the finally block can dispose
      // of it on every exit path, including an exception from the cast below.
      ContexteExecution.GEN_AutoNotifieProcedure WD_notification = new ContexteExecution.GEN_AutoNotifieProcedure("AfficheNbReserve", this);
      try
      {
      // Temporary that holds the count member, so both comparisons test the same object.
      WDObjet vWDTMP0 = null;


    
       // Takes the m_nNbReserve member itself from the car object held in gclCar.
       vWDTMP0 = ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_nNbReserve;
    
      // Compares through OpEgal on the WDObjet rather than a C# ==, checking 0 first and then 1;
      // the else branch reads the member again from gclCar to build the text.
      if (vWDTMP0.OpEgal(0)){
      {
      ((WDObjet)Racine.mWD_LIB_Reserve).SetValeur( "aucune réserve" );
      }}
      else if (vWDTMP0.OpEgal(1))
      {
      {
      ((WDObjet)Racine.mWD_LIB_Reserve).SetValeur( "1 réserve" );
      }}
      else
      {
      {
      ((WDObjet)Racine.mWD_LIB_Reserve).SetValeur( GARRIRO.Public.WL.Chaine.APIChaine.GEN_ChaineConstruit("%1 réserves", ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_nNbReserve) );
      }}
      }finally{
      // Runs whether the method ends normally or by an exception.
      if (WD_notification != null) { ((IDisposable)WD_notification).Dispose(); }
      }
      } 
      
      // Procédure de déclaration des variables globales.

      protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam) {
      // The label names this window's global-declaration step for the running code context.
      pcode.GEN_Libelle = "Déclarations globales de FEN_Retour_Véhicule";
      
      // The base declarations run before this window's own globals are assigned.
      base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
      
      
       // Parameter count. A null array counts as zero, the same as an empty one.
       int nWD_Paramout=0;
      if (WD_tabParam != null)
      {
      // Only the length is read here; elements past the first are ignored.
      nWD_Paramout = WD_tabParam.Length;
      }
      // Example: a one-element array makes vWD_gnIDCar that element; a null or empty array leaves
      // it null.
      if (0 < nWD_Paramout){ vWD_gnIDCar = WD_tabParam[0]; } else { vWD_gnIDCar = null; } 
      // Registered under the name "gnIDCar" after the assignment above, so the object passed is
      // the parameter or null.
      GEN_AjouteVariableGlobale("gnIDCar",vWD_gnIDCar);
      // A new dynamic instance of GWDCCVoiture is made for each window opened; it is created
      // before the SetValeur below and before any use of gclCar.
      vWD_gclCar = new WDInstanceDynamique(typeof(GWDCCVoiture));
      // Parent.vWD_gnIDCar is this window's own field, since Parent is this. The value that
      // fWD_infoVoiture returns becomes the car object read by the fills below.
      vWD_gclCar.SetValeur(GWDCPCOL_RetourAuto.fWD_infoVoiture(Parent.vWD_gnIDCar));
      GEN_AjouteVariableGlobale("gclCar",vWD_gclCar);
      ((WDObjet)mWD_LIB_NomVoiture).SetValeur( ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_sNomVoiture );
      ((WDObjet)mWD_SAI_Retour_le).SetValeur( GARRIRO.Public.WL.DateHeure.APIDateHeure.GEN_DateDuJour() );
      ((WDObjet)mWD_SAI_Observations).SetValeur( ((GWDCCVoiture)Parent.vWD_gclCar.GetValeur()).mWD_m_sObservation );
      // Must come after gclCar is set, because it reads m_nNbReserve from it. It replaces the
      // label's initial "0 réserves" text.
      fWD_afficheNbReserve();
      // Returns an empty-named WDVoid; this step produces no value.
      return new WDVoid("");
      
      } // GEN_vPCODE_DeclarationGlobales
      
      // Procédures de déclaration des procédures stockées.

      protected override void GEN_vDeclareProcedures() { GEN_DeclareProcedure("AfficheNbReserve", "fWD_afficheNbReserve"); 
      } // GEN_vDeclareProcedures
      
      // Procédure d'écoute de la fenêtre.

      protected void _ActiveEcoute(){
      } 
      // Procédure de création des champs de la fenêtre

      protected override void GEN_vCreeChamp() { 
      // Creates the eight control objects, which GEN_vInitialiserObjet below needs because it
      // dereferences each field.
      mWD_BTN_Annuler = new GWDBTN_Annuler();
      mWD_BTN_Valider = new GWDBTN_Valider();
      mWD_SAI_Retour_le = new GWDSAI_Retour_le();
      mWD_LIB_NomVoiture = new GWDLIB_NomVoiture();
      mWD_LIB_Reserve = new GWDLIB_Reserve();
      mWD_BTN_Reinit = new GWDBTN_Reinit();
      mWD_SAI_Observations = new GWDSAI_Observations();
      mWD_BTN_Ajouter = new GWDBTN_Ajouter();
      } // GEN_vCreeChamp
      
      // Procédure d'initialisation de la fenêtre

      protected override void GEN_vInitialiserObjet() { 
      // Window identity values, set in the same way as for each control.
      GEN_QUID=8511658364;
      GEN_CheckSum= "648651836";
      GEN_Nom = "FEN_Retour_Véhicule";
      // The window uses GEN_Type 1, different from its buttons (4), labels (3) and inputs (20001
      // and 20002).
      GEN_Type = 1;
      SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine( ""));
      GEN_OrientationSupportee = 2;
      GEN_AscenseursAuto = true;
      // Mode 3, as in the sibling windows: opened full page, without the system bar.
      GEN_SetModeOuverture(3);
      // The total size of 320 by 533 is the frame the control positions fit into; the bottom
      // button row reaches y 528.
      GEN_SetTailleTotale(320, 533);
      SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier( 0));
      // Empty for the window itself: no window-level events are enabled.
      _ActiveEcoute();
      // For each control in creation order, Racine, Parent and GEN_Parent are assigned before
      // GEN_AjouteChamp receives it. The control's own initialisation reads Racine into
      // GEN_Fenetre, and its handlers use Parent to reach gclCar and gnIDCar.
      mWD_BTN_Annuler.Racine = Racine;
      mWD_BTN_Annuler.Parent = this;
      // GEN_Parent is the framework-side parent link, kept separate from the generated Parent
      // field used by the handlers.
      mWD_BTN_Annuler.GEN_Parent = this;
      GEN_AjouteChamp(mWD_BTN_Annuler);
      mWD_BTN_Valider.Racine = Racine;
      mWD_BTN_Valider.Parent = this;
      mWD_BTN_Valider.GEN_Parent = this;
      GEN_AjouteChamp(mWD_BTN_Valider);
      mWD_SAI_Retour_le.Racine = Racine;
      mWD_SAI_Retour_le.Parent = this;
      mWD_SAI_Retour_le.GEN_Parent = this;
      GEN_AjouteChamp(mWD_SAI_Retour_le);
      mWD_LIB_NomVoiture.Racine = Racine;
      mWD_LIB_NomVoiture.Parent = this;
      mWD_LIB_NomVoiture.GEN_Parent = this;
      GEN_AjouteChamp(mWD_LIB_NomVoiture);
      mWD_LIB_Reserve.Racine = Racine;
      mWD_LIB_Reserve.Parent = this;
      mWD_LIB_Reserve.GEN_Parent = this;
      GEN_AjouteChamp(mWD_LIB_Reserve);
      mWD_BTN_Reinit.Racine = Racine;
      mWD_BTN_Reinit.Parent = this;
      mWD_BTN_Reinit.GEN_Parent = this;
      GEN_AjouteChamp(mWD_BTN_Reinit);
      mWD_SAI_Observations.Racine = Racine;
      mWD_SAI_Observations.Parent = this;
      mWD_SAI_Observations.GEN_Parent = this;
      GEN_AjouteChamp(mWD_SAI_Observations);
      mWD_BTN_Ajouter.Racine = Racine;
      mWD_BTN_Ajouter.Parent = this;
      mWD_BTN_Ajouter.GEN_Parent = this;
      // The last control registered is Ajouter, matching its last place in GEN_vCreeChamp.
      GEN_AjouteChamp(mWD_BTN_Ajouter);
      } // GEN_vInitialiserObjet
      } //Fin classe GWDFFEN_Retour_Véhicule
      }//Fin namespace GenerationPhone7
