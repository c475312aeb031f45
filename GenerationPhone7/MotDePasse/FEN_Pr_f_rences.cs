/*
 * Defines a preferences window for password generation: a switch for extended characters and an
 * entry field for password length, both loaded from and saved to an INI file. GEN_vCreeChamp
 * creates each control, and GEN_vInitialiserObjet then links each one to the window through Racine
 * and Parent and registers it, so creation has to come first. When initialized, the switch reads
 * key ETENDUS (default "0") and the entry reads key NB (default "8") from section GENERATION of
 * the file named by GWDPWP7_MotDePasse.vWD_gsFichierPreferences. Choosing the Enregistrer menu
 * option writes both values back under the same keys and closes the window.
 */
using GARRIRO.Public;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampInterrupteur;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.Menu;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.INI;

namespace GenerationPhone7 {
public class GWDFFEN_Preferences : WDFenetre
{
#region Alias

#endregion

#region Constructeur

    /// <summary>
    /// The constructor points both Racine and Parent at this window, so children that reach through
    /// Racine or Parent.Racine land on this instance; the save handler uses this link to find the
    /// switch and the length field.
    /// </summary>
    public GWDFFEN_Preferences Racine;
    public GWDFFEN_Preferences Parent;

    public GWDINT_Caracteres_etendus mWD_INT_Caracteres_etendus;
    public GWDLIB_SansNom1 mWD_LIB_SansNom1;
    public GWDSAI_Longueur mWD_SAI_Longueur;
    public GWDLIB_SansNom2 mWD_LIB_SansNom2;
    public GWDLIB_SansNom3 mWD_LIB_SansNom3;
    public GWDM_Menu mWD__Menu;

   	public GWDFFEN_Preferences() : base()
	{
		Racine = this;
		Parent = this;

    }


#endregion

#region GEN




    protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam) {
pcode.GEN_Libelle="Déclarations globales de FEN_Préférences";
        return new WDVoid("");
    }


	protected override void GEN_vDeclareProcedures()
	{



	}

	protected void _ActiveEcoute(){







	}

	/// <summary>
	/// Every control field is created here, and GEN_vInitialiserObjet dereferences each one, so
	/// this must run first or that wiring fails on null.
	/// </summary>
	protected override void GEN_vCreeChamp()
	{
		mWD_INT_Caracteres_etendus = new GWDINT_Caracteres_etendus();
		mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
		mWD_SAI_Longueur = new GWDSAI_Longueur();
		mWD_LIB_SansNom2 = new GWDLIB_SansNom2();
		mWD_LIB_SansNom3 = new GWDLIB_SansNom3();
		mWD__Menu = new GWDM_Menu();

    }

	protected override void GEN_vInitialiserObjet()
	{
		GEN_QUID = 2491095064;
		GEN_CheckSum = "789894284";

		GEN_Nom = "FEN_Préférences";
		GEN_Type = 1;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_OrientationSupportee = 0;
		GEN_AscenseursAuto = true;
		GEN_SetModeOuverture(3);
		// Fixed logical size, in portrait dimensions, with automatic scrollbars for content beyond the
		// screen.
		GEN_SetTailleTotale(320, 533);
		_ActiveEcoute();

		// Each child gets Racine, Parent and GEN_Parent before GEN_AjouteChamp registers it; the
		// child's own GEN_vInitialiserObjet copies Racine into GEN_Fenetre, and the switch passes
		// its Racine on to its option.
		mWD_INT_Caracteres_etendus.Racine = Racine;
		mWD_INT_Caracteres_etendus.Parent = this;
		mWD_INT_Caracteres_etendus.GEN_Parent = this;

		GEN_AjouteChamp(mWD_INT_Caracteres_etendus);

		mWD_LIB_SansNom1.Racine = Racine;
		mWD_LIB_SansNom1.Parent = this;
		mWD_LIB_SansNom1.GEN_Parent = this;

		GEN_AjouteChamp(mWD_LIB_SansNom1);

		mWD_SAI_Longueur.Racine = Racine;
		mWD_SAI_Longueur.Parent = this;
		mWD_SAI_Longueur.GEN_Parent = this;

		GEN_AjouteChamp(mWD_SAI_Longueur);

		mWD_LIB_SansNom2.Racine = Racine;
		mWD_LIB_SansNom2.Parent = this;
		mWD_LIB_SansNom2.GEN_Parent = this;

		GEN_AjouteChamp(mWD_LIB_SansNom2);

		mWD_LIB_SansNom3.Racine = Racine;
		mWD_LIB_SansNom3.Parent = this;
		mWD_LIB_SansNom3.GEN_Parent = this;

		GEN_AjouteChamp(mWD_LIB_SansNom3);

		// Parent.Racine equals Racine here because both are this window; the menu reads its own
		// Parent.Racine when initializing its option, so Parent has to be assigned here.
		mWD__Menu.Racine = Parent.Racine;
		mWD__Menu.Parent = this;
		mWD__Menu.GEN_Parent = this;

		// The menu is registered with GEN_AjouteMenuPrincipal rather than GEN_AjouteChamp, so it
		// is attached as the window's main menu and not placed among the other controls.
		GEN_AjouteMenuPrincipal(mWD__Menu);
	}


#endregion
#region Classes Internes

public class GWDINT_Caracteres_etendus : WDInterrupteur
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

	/// <summary>
	/// The option is built when the switch is constructed, so it already exists when
	/// GEN_vInitialiserSousObjets wires and registers it.
	/// </summary>
	public GWDINT_Caracteres_etendus_Option_0 mWD_INT_Caracteres_etendus_Option_0=new GWDINT_Caracteres_etendus_Option_0();

public GWDINT_Caracteres_etendus() : base()
{

}


	protected override void GEN_vInitialiserSousObjets()
	{

		// The option receives the switch's Racine, so it holds only whatever value the window
		// assigned to the switch.
		mWD_INT_Caracteres_etendus_Option_0.Racine = Racine;
		mWD_INT_Caracteres_etendus_Option_0.Parent = this;
		GEN_AjouteOption(mWD_INT_Caracteres_etendus_Option_0);
	}

	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 3139575364;
		GEN_CheckSum = "790731748";

		GEN_Nom = "INT_Caractères_étendus";
		GEN_Type = 5;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_EtatInitial=0;
		GEN_VisibleInitial=true;

		// The switch covers y 76 to 235 (76 + 159), which leaves the length label, starting at y
		// 237, just below it.
		GEN_SetPositionInitiale(13, 76);
		GEN_SetTailleInitiale(295, 159);

		SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));

		GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

		SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));

		GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, -1, 0, 0);

		GEN_NombreColonne=1;
		GEN_SetStyleOption("Segoe WP", -11, 4278190081u, false, false, false);

		GEN_LibelleOptionMultilignes=true;

		SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

		_ActiveEcoute();
	}

	/// <summary>
	/// The base initialization runs first, and only then is the stored setting loaded, so the INI
	/// value replaces the option's initial false.
	/// </summary>
	protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
	{pcode.GEN_Libelle="Initialisation de INT_Caractères_étendus";
		base.GEN_vPCODE_Initialisation(pcode);

		// This key must stay the same as the one written in the Enregistrer handler. If they
		// differ, a saved choice is never read back and the "0" default applies on every opening.
		ContexteExecution.GEN_MoiMeme.SetValeur(APIINI.GEN_INILit("GENERATION", "ETENDUS", "0", GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString()));

        return new WDVoid("GEN_vPCODE_Initialisation");
	}



	protected void _ActiveEcoute(){













	}
	public class GWDINT_Caracteres_etendus_Option_0 : WDOptionInterrupteur
	{
		public GWDFFEN_Preferences Racine;
		public GWDFFEN_Preferences.GWDINT_Caracteres_etendus Parent;

		public GWDINT_Caracteres_etendus_Option_0() : base()
		{

		}


		protected override void GEN_vInitialiserObjet()
		{
		GEN_Fenetre=Racine;

			SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Utiliser les caractères étendus pour la génération des mots de passe"));

			// This false is only the starting state; the switch's initialization then sets the
			// value from the INI file.
			SetPropriete(EPROPRIETE.PropValeur, new WDBooleen(false));




		}


	}

}


/// <summary>
/// Caption placed between the switch and the length entry field.
/// </summary>
public class GWDLIB_SansNom1 : WDLibelle
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

public GWDLIB_SansNom1() : base()
{

}


	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 2232377064;
		GEN_CheckSum = "781925721";

		GEN_Nom = "LIB_SansNom1";
		GEN_Type = 3;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_EtatInitial=0;
		GEN_VisibleInitial=true;

		// Covers y 237 to 297 (237 + 60); the entry field below starts at y 304.
		GEN_SetPositionInitiale(20, 237);
		GEN_SetTailleInitiale(290, 60);

		SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));

		GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

		Valeur=new WDChaine("Longueur des mots de passe générés");
		SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
		GEN_TypeSaisie=0;

		SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));

		SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));

		SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));

		SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));

		SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

		_ActiveEcoute();
	}

	protected void _ActiveEcoute(){













	}

}


/// <summary>
/// Entry field for the password length. Its text is loaded from key NB and written back unchanged
/// by the save handler.
/// </summary>
public class GWDSAI_Longueur : WDSaisie
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

public GWDSAI_Longueur() : base()
{

}


	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 2346841164;
		GEN_CheckSum = "783069936";

		GEN_Nom = "SAI_Longueur";
		GEN_Type = 20001;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_EtatInitial=0;
		GEN_VisibleInitial=true;

		// Covers x 24 to 142 (24 + 118) and y 304 to 348; the "caractères" label starts at x 154,
		// which leaves a 12-unit gap to its left.
		GEN_SetPositionInitiale(24, 304);
		GEN_SetTailleInitiale(118, 44);

		SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));

		GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
		GEN_TypeSaisie=0;

		SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));

		GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, -1, 0, 0);

		GEN_SetStyleSaisie("Segoe WP", -11, 4278190081u, false, false);

		GEN_PositionZoneSaisie=24;
		GEN_LargeurZoneSaisie=118;

		SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));

		SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));

		SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

		_ActiveEcoute();
	}

	protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
	{pcode.GEN_Libelle="Initialisation de SAI_Longueur";
		base.GEN_vPCODE_Initialisation(pcode);

		// Key NB pairs with the write in the Enregistrer handler; with no stored value, the field
		// shows "8".
		ContexteExecution.GEN_MoiMeme.SetValeur(APIINI.GEN_INILit("GENERATION", "NB", "8", GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString()));

        return new WDVoid("GEN_vPCODE_Initialisation");
	}



	protected void _ActiveEcoute(){













	}

}


/// <summary>
/// Unit caption shown to the right of the length field.
/// </summary>
public class GWDLIB_SansNom2 : WDLibelle
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

public GWDLIB_SansNom2() : base()
{

}


	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 2422521864;
		GEN_CheckSum = "783827235";

		GEN_Nom = "LIB_SansNom2";
		GEN_Type = 3;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_EtatInitial=0;
		GEN_VisibleInitial=true;

		// Vertical centre is 314 + 15 = 329, close to the entry field's 304 + 22 = 326, so the
		// caption lines up with the field text.
		GEN_SetPositionInitiale(154, 314);
		GEN_SetTailleInitiale(116, 30);

		SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));

		GEN_SetAncrage(1000, 1000, 1000, 1000, 0);

		Valeur=new WDChaine("caractères");
		SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
		GEN_TypeSaisie=0;

		SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));

		SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));

		SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));

		SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));

		SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

		_ActiveEcoute();
	}

	protected void _ActiveEcoute(){













	}

}


/// <summary>
/// Heading label at the top-left of the window.
/// </summary>
public class GWDLIB_SansNom3 : WDLibelle
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

public GWDLIB_SansNom3() : base()
{

}


	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 2750896564;
		GEN_CheckSum = "787125473";

		GEN_Nom = "LIB_SansNom3";
		GEN_Type = 3;

		SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));

		GEN_EtatInitial=0;
		GEN_VisibleInitial=true;

		GEN_SetPositionInitiale(9, 8);
		GEN_SetTailleInitiale(248, 52);

		SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));

		GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

		Valeur=new WDChaine("Préférences");
		SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
		SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
		GEN_TypeSaisie=0;

		SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));

		SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));

		SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));

		// The size here is -19, against -11 on the other controls, and bold is set, which sets
		// this heading apart from the other text.
		SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-19));

		SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));

		SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));

		SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

		_ActiveEcoute();
	}

	protected void _ActiveEcoute(){













	}

}


/// <summary>
/// Main menu whose single Enregistrer option saves the preferences and closes the window.
/// </summary>
public class GWDM_Menu : WDMenuPrincipal
{
	public GWDFFEN_Preferences Racine;
	public GWDFFEN_Preferences Parent;

	public GWDMOPT_Enregistrer mWD_OPT_Enregistrer=new GWDMOPT_Enregistrer();

public GWDM_Menu() : base()
{

}


	protected override void GEN_vInitialiserSousObjets()
	{

			// Reads Racine through the menu's Parent, so the window must assign Parent before this
			// runs; the option needs Racine to reach the two controls in its handler.
			mWD_OPT_Enregistrer.Racine = Parent.Racine;
			mWD_OPT_Enregistrer.Parent = this;
			mWD_OPT_Enregistrer.GEN_Parent = this;
		GEN_AjouteOption(mWD_OPT_Enregistrer);	}

	protected override void GEN_vInitialiserObjet()
	{
		GEN_Fenetre=Racine;
		GEN_QUID = 442672864;

		GEN_Nom = "_Menu";
		GEN_Type = 40001;

		GEN_VisibleInitial=true;

	}

	public class GWDMOPT_Enregistrer : WDOptionMenuBouton
	{
		public GWDFFEN_Preferences Racine;
		public GWDFFEN_Preferences.GWDM_Menu Parent;

	public GWDMOPT_Enregistrer() : base()
	{

	}


		protected override void GEN_vInitialiserObjet()
		{
		GEN_Fenetre=Racine;
			GEN_QUID = 6161454564;

			GEN_Nom = "OPT_Enregistrer";
			GEN_Type = 40001;

			SetPropriete(EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\enregistrer.png"));

			SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Enregistrer"));

			GEN_EtatInitial=0;

		}


		/// <summary>
		/// Saves both settings to the preferences file, then closes the window.
		/// </summary>
		protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
		{
			pcode.GEN_Libelle="Sélection du menu de _Menu.OPT_Enregistrer";
			base.GEN_vPCODE_SelectionMenu(pcode);

			// The controls themselves are passed as the values to write, so the stored value is
			// whatever they hold at the moment Enregistrer is chosen. Section and key names match
			// the reads in each control's initialization, so the next opening reloads these
			// values.
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("ETENDUS"), Racine.mWD_INT_Caracteres_etendus, GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString());
			APIINI.GEN_INIEcrit("GENERATION", new WDChaine("NB"), Racine.mWD_SAI_Longueur, GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString());

			// The window closes only after both writes, so the field contents are read while the
			// controls are still open.
			APIIHMCore.GEN_Ferme();
            return new WDVoid("GEN_vPCODE_SelectionMenu");
		}



	}

}





#endregion
}
}
