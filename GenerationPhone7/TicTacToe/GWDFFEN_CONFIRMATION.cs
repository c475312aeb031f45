#region WM_MagicInclude
using GARRIRO.Public.Core;
using System;
#if !PCS_STD_V10
#endif
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM;
using GARRIRO.Public.WL;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.WL.IHMCore;
using GenerationPhone7;
#endregion

namespace GenerationPhone7
{
	/// <summary>
	/// Classe fenêtre FEN_CONFIRMATION
	/// </summary>
	public class GWDFFEN_CONFIRMATION : WDFenetre
	{
		public new GWDFFEN_CONFIRMATION Racine;
		public new GWDFFEN_CONFIRMATION Parent;

		public GWDBTN_Valider mWD_BTN_Valider;
		public GWDBTN_Annuler mWD_BTN_Annuler;
		public GWDLIB_TITRE mWD_LIB_TITRE;
		public GWDLIB_TEXTE mWD_LIB_TEXTE;
		public WDObjet vWD_gsTexteConfirmation;

		public GWDFFEN_CONFIRMATION()
		{
			Racine = this;
			Parent = this;
		}

	/// <summary>
	/// Déclaration des variables globales du PP
	/// gsTexteConfirmation est un alpha
	/// </summary>
	protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
	{
		pcode.GEN_Libelle = "Déclarations globales de FEN_CONFIRMATION";
		base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
		
		int nbParam = 0;
		if (WD_tabParam != null) nbParam = WD_tabParam.Length;
		
		
		
		if (0 < nbParam) vWD_gsTexteConfirmation = WD_tabParam[0];
		else vWD_gsTexteConfirmation = null;
		
		
		
		GEN_AjouteVariableGlobale("gsTexteConfirmation",vWD_gsTexteConfirmation);
		
		((WDObjet) mWD_LIB_TEXTE).SetValeur(Parent.vWD_gsTexteConfirmation);
		
		return new WDVoid("");
	}

	/// <summary>
	/// Déclaration des procédures de la fenêtre
	/// </summary>
	protected override void GEN_vDeclareProcedures()
	{
		
	}

		protected void _ActiveEcoute()
		{
		}

		protected override void GEN_vCreeChamp()
		{
			mWD_BTN_Valider = new GWDBTN_Valider();
			mWD_BTN_Annuler = new GWDBTN_Annuler();
			mWD_LIB_TITRE = new GWDLIB_TITRE();
			mWD_LIB_TEXTE = new GWDLIB_TEXTE();
		}//fin de GEN_vCreeChamp

		protected override void GEN_vInitialiserObjet()
		{
			this.GEN_QUID = 17615378464;
			this.GEN_CheckSum = "972000153";
			this.GEN_Nom = "FEN_CONFIRMATION";
			this.GEN_Type = 1;
			this.SetPropriete( EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete( EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_OrientationSupportee = 2;
			this.GEN_AscenseursAuto = true;
			this.GEN_SetModeOuverture(2);
			this.GEN_SetTailleTotale(320, 533);
			_ActiveEcoute();
			mWD_BTN_Valider.Racine = Racine;
			mWD_BTN_Valider.Parent = this;
			mWD_BTN_Valider.GEN_Parent = this;
			this.GEN_AjouteChamp(mWD_BTN_Valider);
			mWD_BTN_Annuler.Racine = Racine;
			mWD_BTN_Annuler.Parent = this;
			mWD_BTN_Annuler.GEN_Parent = this;
			this.GEN_AjouteChamp(mWD_BTN_Annuler);
			mWD_LIB_TITRE.Racine = Racine;
			mWD_LIB_TITRE.Parent = this;
			mWD_LIB_TITRE.GEN_Parent = this;
			this.GEN_AjouteChamp(mWD_LIB_TITRE);
			mWD_LIB_TEXTE.Racine = Racine;
			mWD_LIB_TEXTE.Parent = this;
			mWD_LIB_TEXTE.GEN_Parent = this;
			this.GEN_AjouteChamp(mWD_LIB_TEXTE);
		}//fin de GEN_vInitialiserObjet




	/// <summary>
	/// Classe des objets BTN_Valider
	/// </summary>
	public class GWDBTN_Valider : WDBouton
	{
		public new GWDFFEN_CONFIRMATION Racine;
		public new GWDFFEN_CONFIRMATION Parent;

		public GWDBTN_Valider()
		{
		}

		protected override void GEN_vInitialiserObjet()
		{
			this.GEN_Fenetre = Racine;
			this.GEN_QUID = 18885092164;
			this.GEN_CheckSum = "979049612";
			this.GEN_Nom = "BTN_Valider";
			this.GEN_Type = 4;
			this.SetPropriete( EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete( EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_EtatInitial = (int)ChampEtat.Actif;
			this.GEN_VisibleInitial = true;
			this.GEN_SetPositionInitiale(2, 467);
			this.GEN_SetTailleInitiale(160, 64);
			this.SetPropriete( EPROPRIETE.PropAltitude, new WDEntier((int)(1)));
			this.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			this.SetPropriete( EPROPRIETE.PropLibelle, new WDChaine("Valider"));
			this.SetPropriete( EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Pict_ok_16_5.png"));
			this.SetPropriete( EPROPRIETE.PropImageEtat, new WDEntier((int)(5)));
			this.SetPropriete( EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Btn_Std.png"));
			this.SetPropriete( EPROPRIETE.PropImageFondEtat, new WDEntier((int)(5)));
			this.GEN_NbEtapesAnimation = 1;
			this.GEN_PositionLibelle = 6;
			this.SetPropriete( EPROPRIETE.PropCouleur, new WDEntier(unchecked((int)(0xFF000001))));
			this.SetPropriete( EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
			this.SetPropriete( EPROPRIETE.PropPoliceTaille, new WDEntier((int)(-12)));
			this.SetPropriete( EPROPRIETE.PropPoliceGras, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
			this.GEN_StyleSurvol_PositionLibelle = 6;
			this.GEN_StyleSurvol_Couleur = 4278190081U;
			this.GEN_StyleSurvol_NomPolice = "Segoe WP";
			this.GEN_StyleSurvol_Taille = -12;
			this.GEN_StyleSurvol_Gras = false;
			this.GEN_StyleSurvol_Souligne = false;
			this.GEN_StyleSurvol_Italique = false;
			this.GEN_StyleEnfonce_PositionLibelle = 6;
			this.GEN_StyleEnfonce_Couleur = 4278190081U;
			this.GEN_StyleEnfonce_NomPolice = "Segoe WP";
			this.GEN_StyleEnfonce_Taille = -12;
			this.GEN_StyleEnfonce_Gras = false;
			this.GEN_StyleEnfonce_Souligne = false;
			this.GEN_StyleEnfonce_Italique = false;
			this.SetPropriete( EPROPRIETE.PropCouleurFond, new WDEntier((int)(0)));
			
			_ActiveEcoute();
		}//fin de GEN_vInitialiserObjet



	/// <summary>
	/// Action sur clic
	/// fWD_resetGame()
	/// Fermeture FEN_CONFIRMATION
	/// </summary>
	protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
	{
		pcode.GEN_Libelle = "Clic sur BTN_Valider";
		base.GEN_vPCODE_Clic(pcode);
		
		
		GWDPWP7_Tic_Tac_Toe.ms_Project.GetGWDFFEN_PRINCIPALE().fWD_resetGame();
		
		APIIHMCore.GEN_Ferme();
		
		return new WDVoid("GEN_vPCODE_Clic");
	}

		protected void _ActiveEcoute()
		{
			GEN_ActiveEvenement_Clic();
		}

	}//fin de classe GWDBTN_Valider




	/// <summary>
	/// Classe des objets BTN_Annuler
	/// </summary>
	public class GWDBTN_Annuler : WDBouton
	{
		public new GWDFFEN_CONFIRMATION Racine;
		public new GWDFFEN_CONFIRMATION Parent;

		public GWDBTN_Annuler()
		{
		}

		protected override void GEN_vInitialiserObjet()
		{
			this.GEN_Fenetre = Racine;
			this.GEN_QUID = 19305441364;
			this.GEN_CheckSum = "983253114";
			this.GEN_Nom = "BTN_Annuler";
			this.GEN_Type = 4;
			this.SetPropriete( EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete( EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_EtatInitial = (int)ChampEtat.Actif;
			this.GEN_VisibleInitial = true;
			this.GEN_SetPositionInitiale(158, 467);
			this.GEN_SetTailleInitiale(160, 64);
			this.SetPropriete( EPROPRIETE.PropAltitude, new WDEntier((int)(2)));
			this.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			this.SetPropriete( EPROPRIETE.PropLibelle, new WDChaine("Annuler"));
			this.SetPropriete( EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Pict_Cancel_16_5.png"));
			this.SetPropriete( EPROPRIETE.PropImageEtat, new WDEntier((int)(5)));
			this.SetPropriete( EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Btn_Std.png"));
			this.SetPropriete( EPROPRIETE.PropImageFondEtat, new WDEntier((int)(5)));
			this.GEN_NbEtapesAnimation = 1;
			this.GEN_PositionLibelle = 6;
			this.SetPropriete( EPROPRIETE.PropCouleur, new WDEntier(unchecked((int)(0xFF000001))));
			this.SetPropriete( EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
			this.SetPropriete( EPROPRIETE.PropPoliceTaille, new WDEntier((int)(-12)));
			this.SetPropriete( EPROPRIETE.PropPoliceGras, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
			this.GEN_StyleSurvol_PositionLibelle = 6;
			this.GEN_StyleSurvol_Couleur = 4278190081U;
			this.GEN_StyleSurvol_NomPolice = "Segoe WP";
			this.GEN_StyleSurvol_Taille = -12;
			this.GEN_StyleSurvol_Gras = false;
			this.GEN_StyleSurvol_Souligne = false;
			this.GEN_StyleSurvol_Italique = false;
			this.GEN_StyleEnfonce_PositionLibelle = 6;
			this.GEN_StyleEnfonce_Couleur = 4278190081U;
			this.GEN_StyleEnfonce_NomPolice = "Segoe WP";
			this.GEN_StyleEnfonce_Taille = -12;
			this.GEN_StyleEnfonce_Gras = false;
			this.GEN_StyleEnfonce_Souligne = false;
			this.GEN_StyleEnfonce_Italique = false;
			this.SetPropriete( EPROPRIETE.PropCouleurFond, new WDEntier((int)(0)));
			
			_ActiveEcoute();
		}//fin de GEN_vInitialiserObjet



	/// <summary>
	/// Action sur clic
	/// Fermeture FEN_CONFIRMATION
	/// </summary>
	protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
	{
		pcode.GEN_Libelle = "Clic sur BTN_Annuler";
		base.GEN_vPCODE_Clic(pcode);
		
		APIIHMCore.GEN_Ferme();
		
		return new WDVoid("GEN_vPCODE_Clic");
	}

		protected void _ActiveEcoute()
		{
			GEN_ActiveEvenement_Clic();
		}

	}//fin de classe GWDBTN_Annuler




	/// <summary>
	/// Classe des objets LIB_TITRE
	/// Proprietes :
	/// .Valeur = "WP7 Tic Tac Toe"
	/// </summary>
	public class GWDLIB_TITRE : WDLibelle
	{
		public new GWDFFEN_CONFIRMATION Racine;
		public new GWDFFEN_CONFIRMATION Parent;

		public GWDLIB_TITRE()
		{
		}

		protected override void GEN_vInitialiserObjet()
		{
			this.GEN_Fenetre = Racine;
			this.GEN_QUID = 19462453164;
			this.GEN_CheckSum = "984822838";
			this.GEN_Nom = "LIB_TITRE";
			this.GEN_Type = 3;
			this.SetPropriete( EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete( EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_EtatInitial = (int)ChampEtat.Actif;
			this.GEN_VisibleInitial = true;
			this.GEN_SetPositionInitiale(12, 15);
			this.GEN_SetTailleInitiale(295, 30);
			this.SetPropriete( EPROPRIETE.PropAltitude, new WDEntier((int)(3)));
			this.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			this.Valeur = new WDChaine("WP7 Tic Tac Toe");
			this.SetPropriete( EPROPRIETE.PropCadrageHorizontal, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCadrageVertical, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCouleurFond, new WDEntier(unchecked((int)(0xFF000000))));
			this.GEN_TypeSaisie = 0;
			this.SetPropriete( EPROPRIETE.PropMasqueSaisie, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCouleur, new WDEntier(unchecked((int)(0xFF000001))));
			this.SetPropriete( EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
			this.SetPropriete( EPROPRIETE.PropPoliceTaille, new WDEntier((int)(-11)));
			this.SetPropriete( EPROPRIETE.PropPoliceGras, new WDBooleen(true));
			this.SetPropriete( EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
			_ActiveEcoute();
		}//fin de GEN_vInitialiserObjet

		protected void _ActiveEcoute()
		{
		}

	}//fin de classe GWDLIB_TITRE




	/// <summary>
	/// Classe des objets LIB_TEXTE
	/// Proprietes :
	/// .Valeur = "Texte"
	/// </summary>
	public class GWDLIB_TEXTE : WDLibelle
	{
		public new GWDFFEN_CONFIRMATION Racine;
		public new GWDFFEN_CONFIRMATION Parent;

		public GWDLIB_TEXTE()
		{
		}

		protected override void GEN_vInitialiserObjet()
		{
			this.GEN_Fenetre = Racine;
			this.GEN_QUID = 19523039264;
			this.GEN_CheckSum = "985428716";
			this.GEN_Nom = "LIB_TEXTE";
			this.GEN_Type = 3;
			this.SetPropriete( EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete( EPROPRIETE.PropTitreNote, new WDChaine(""));
			this.GEN_EtatInitial = (int)ChampEtat.Actif;
			this.GEN_VisibleInitial = true;
			this.GEN_SetPositionInitiale(12, 71);
			this.GEN_SetTailleInitiale(293, 394);
			this.SetPropriete( EPROPRIETE.PropAltitude, new WDEntier((int)(4)));
			this.GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			this.Valeur = new WDChaine("Texte");
			this.SetPropriete( EPROPRIETE.PropCadrageHorizontal, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCadrageVertical, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCouleurFond, new WDEntier(unchecked((int)(0xFF000000))));
			this.GEN_TypeSaisie = 0;
			this.SetPropriete( EPROPRIETE.PropMasqueSaisie, new WDEntier((int)(0)));
			this.SetPropriete( EPROPRIETE.PropCouleur, new WDEntier(unchecked((int)(0xFF000001))));
			this.SetPropriete( EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
			this.SetPropriete( EPROPRIETE.PropPoliceTaille, new WDEntier((int)(-11)));
			this.SetPropriete( EPROPRIETE.PropPoliceGras, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
			this.SetPropriete( EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
			_ActiveEcoute();
		}//fin de GEN_vInitialiserObjet

		protected void _ActiveEcoute()
		{
		}

	}//fin de classe GWDLIB_TEXTE


	}//fin de classe GWDFFEN_CONFIRMATION


}//fin de namespace GenerationPhone7
