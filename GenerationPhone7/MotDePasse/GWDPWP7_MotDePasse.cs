/*
 * Sets up the password application's project object. The constructor stores the instance in
 * ms_Project and fills the shared project information. The initialisation routine builds the
 * storage paths, makes sure the directory and the two data files exist, and publishes each value
 * as a named global. The init hook registers image resources, the global procedure collection and
 * four windows. The typed getters look windows and the collection up by the same name strings used
 * at declaration, so those strings must stay identical on both sides.
 */
namespace GenerationPhone7
{
    using GARRIRO.Public.Core;
    using GARRIRO.Public.Core.Types;
    using GARRIRO.Public.Core.Contexte;
    
    
    public class GWDPWP7_MotDePasse : WDProjet
    {
        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed instance and
        /// gives static code access to the project.
        /// </summary>
        public static GWDPWP7_MotDePasse ms_Project;
        /// <summary>
        /// Each of these statics starts null and is created and registered as a named global only
        /// inside the initialisation routine; code that reads them before that routine has run sees
        /// null.
        /// </summary>
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gsRepMotsDePasse = null;
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gsFichierMotDePasseGlobal = null;
        /// <summary>
        /// Assigned and registered only when the initialisation routine had to create the global
        /// file; if the file already existed it stays null, and when set it holds an identifier
        /// that has already been closed.
        /// </summary>
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gnIDFichierGlobal = null;
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gsFichierPreferences = null;
        /// <summary>
        /// Same pattern as the global file identifier: set only when the preferences file was just
        /// created, and already closed at that point.
        /// </summary>
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gnIDFichierPref = null;
        public static GARRIRO.Public.Core.Types.WDObjet vWD_gsSep = null;
        
	    /// <summary>
	    /// The name passed here must match the one declared in GEN_vOnInit; because the result is
	    /// cast with as, an object of another type yields null.
	    /// </summary>
	    public GWDFFEN_Edition GetGWDFFEN_Edition()
    	{
		    return this.GEN_GetFenetre("FEN_Edition", true) as GWDFFEN_Edition; 
	    }
	    public GWDFFEN_MotsDePasse GetGWDFFEN_MotsDePasse()
    	{
		    return this.GEN_GetFenetre("FEN_MotsDePasse", true) as GWDFFEN_MotsDePasse; 
	    }
	    public GWDFFEN_Accueil GetGWDFFEN_Accueil()
    	{
		    return this.GEN_GetFenetre("FEN_Accueil", true) as GWDFFEN_Accueil; 
	    }
	    public GWDFFEN_Preferences GetGWDFFEN_Preferences()
    	{
		    // The window name keeps its accent while the class name does not; the string must stay
		    // identical to the one declared in GEN_vOnInit.
		    return this.GEN_GetFenetre("FEN_Préférences", true) as GWDFFEN_Preferences; 
	    }
	    public GWDCPCOL_ProceduresGlobales GetGWDCPCOL_ProceduresGlobales()
    	{
		    return this.GEN_GetCollection("COL_ProcéduresGlobales") as GWDCPCOL_ProceduresGlobales; 
	    }
        
        public GWDPWP7_MotDePasse() : 
                base()
        {
            ms_Project = this;
            // Project information is a shared singleton, so these values apply to the whole
            // process and not just to this instance.
            WDInfoProjet aInfoProjet = WDInfoProjet.GEN_Instance;
            aInfoProjet.GEN_NomProjet = "WP7 MotDePasse";
            aInfoProjet.GEN_NomAssembly = "WP7 MotDePasse";
            aInfoProjet.GEN_NomConfiguration = "Windows Phone";
            aInfoProjet.GEN_NomExe = "WP7 MotDePasse";
            aInfoProjet.GEN_DescriptionExe = "WP7 MotDePasse";
            aInfoProjet.GEN_VersionExe = "1.0.0.0";
        }
        
        protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_InitialisationProjet(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
        {
            pcode.GEN_Libelle = "Initialisation de WP7 MotDePasse";
            // Base initialisation runs first, before any of the globals below are created.
            base.GEN_vPCODE_InitialisationProjet(pcode);
            vWD_gsRepMotsDePasse = new GARRIRO.Public.Core.Types.WDChaine();
            // The path is the result of GEN_CompleteRep on an empty string with "mdp" appended
            // directly, so no separator is added here.
            vWD_gsRepMotsDePasse.SetValeur(((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_CompleteRep(((GARRIRO.Public.Core.Types.WDObjet)(new GARRIRO.Public.Core.Types.WDChaine())).GetString())))).OpPlus("mdp")));
            GEN_AjouteVariableGlobale("gsRepMotsDePasse", vWD_gsRepMotsDePasse);
            // The && short-circuits: creation is tried only when the directory is missing, and the
            // error box appears only when it is missing and creation also fails. Initialisation
            // continues either way.
            if (((((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FRepertoireExiste(vWD_gsRepMotsDePasse.GetString()))))).OpEgal(false)) 
                        && ((((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FRepCree(vWD_gsRepMotsDePasse.GetString()))))).OpEgal(false)))))
            {
                GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Erreur lors de la création du répertoire des notes");
            }
            vWD_gsFichierMotDePasseGlobal = new GARRIRO.Public.Core.Types.WDChaine();
            // The data files use the same base as the directory, not the directory itself:
            // "mdp_general.txt" and "pref.ini" are appended to that base rather than to the "mdp"
            // path.
            vWD_gsFichierMotDePasseGlobal.SetValeur(((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_CompleteRep(((GARRIRO.Public.Core.Types.WDObjet)(new GARRIRO.Public.Core.Types.WDChaine())).GetString())))).OpPlus("mdp_general.txt")));
            GEN_AjouteVariableGlobale("gsFichierMotDePasseGlobal", vWD_gsFichierMotDePasseGlobal);
            // Only a missing file is created; an existing file is left untouched, so its stored
            // content survives restarts.
            if (((((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FFichierExiste(vWD_gsFichierMotDePasseGlobal.GetString()))))).OpEgal(false))))
            {
                vWD_gnIDFichierGlobal = new GARRIRO.Public.Core.Types.WDEntier();
                // Creates the file and closes it at once, so after initialisation the file exists
                // but no handle to it stays open.
                vWD_gnIDFichierGlobal.SetValeur(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FCree(vWD_gsFichierMotDePasseGlobal.GetString(), 0))));
                GEN_AjouteVariableGlobale("gnIDFichierGlobal", vWD_gnIDFichierGlobal);
                GARRIRO.Public.WL.Fichier.APIFichier.GEN_FFerme(vWD_gnIDFichierGlobal.GetInt());
            }
            vWD_gsFichierPreferences = new GARRIRO.Public.Core.Types.WDChaine();
            vWD_gsFichierPreferences.SetValeur(((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_CompleteRep(((GARRIRO.Public.Core.Types.WDObjet)(new GARRIRO.Public.Core.Types.WDChaine())).GetString())))).OpPlus("pref.ini")));
            GEN_AjouteVariableGlobale("gsFichierPréférences", vWD_gsFichierPreferences);
            // Same create-if-missing step as for the global file, applied to the preferences file.
            if (((((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FFichierExiste(vWD_gsFichierPreferences.GetString()))))).OpEgal(false))))
            {
                vWD_gnIDFichierPref = new GARRIRO.Public.Core.Types.WDEntier();
                vWD_gnIDFichierPref.SetValeur(((GARRIRO.Public.Core.Types.WDObjet)(GARRIRO.Public.WL.Fichier.APIFichier.GEN_FCree(vWD_gsFichierPreferences.GetString(), 0))));
                GEN_AjouteVariableGlobale("gnIDFichierPref", vWD_gnIDFichierPref);
                GARRIRO.Public.WL.Fichier.APIFichier.GEN_FFerme(vWD_gnIDFichierPref.GetInt());
            }
            vWD_gsSep = new GARRIRO.Public.Core.Types.WDChaine();
            // A fixed separator string published as the gsSep global for other code to use.
            vWD_gsSep.SetValeur("$sep$");
            GEN_AjouteVariableGlobale("gsSep", vWD_gsSep);
            return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_InitialisationProjet");
        }
        
        protected override void GEN_vOnInit()
        {
            // Each call registers a source image under the name given as its second argument.
            // Several icons are added twice, in a light and a dark variant, each under its own
            // name.
            ContexteRessources aContexteRessource = ContexteRessources.GEN_Instance;
            //Ajoute les ressources
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_CBOX.PNG", "winphone_7_cbox_18.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_SELECT.PNG", "winphone_7_select_17.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_ROLLOVER.PNG", "winphone_7_rollover_16.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_EDT_READONLY.PNG", "winphone_7_edt_readonly_15.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_BREAK.PNG", "winphone_7_break_14.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\PLUS.PNG", "plus_13.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\PARAMÈTRE.PNG", "parametre_12.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\LIGHT\SUPPRIMER.PNG", "supprimer_11.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\LIGHT\EDITER.PNG", "editer_10.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\DARK\SUPPRIMER.PNG", "supprimer_9.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\DARK\EDITER.PNG", "editer_8.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\LIGHT\REFRESH.PNG", "refresh_7.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\DARK\REFRESH.PNG", "refresh_6.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\FERMER.PNG", "fermer_5.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\ENREGISTRER.PNG", "enregistrer_4.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_EDT.PNG", "winphone_7_edt_3.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\WINPHONE 7_BTN_STD.PNG", "winphone_7_btn_std_2.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\LIGHT\CADENAS.PNG", "cadenas_1.png");
            aContexteRessource.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 MOTDEPASSE\IMAGES\DARK\CADENAS.PNG", "cadenas_0.png");
            // The collection and windows are declared under the exact names that the getters above
            // pass when looking them up.
            GEN_DeclareCollection("COL_ProcéduresGlobales", typeof(GWDCPCOL_ProceduresGlobales));
            GEN_DeclareFenetre("FEN_Edition", typeof(GWDFFEN_Edition));
            GEN_DeclareFenetre("FEN_MotsDePasse", typeof(GWDFFEN_MotsDePasse));
            GEN_DeclareFenetre("FEN_Accueil", typeof(GWDFFEN_Accueil));
            GEN_DeclareFenetre("FEN_Préférences", typeof(GWDFFEN_Preferences));
            // The home window is named as the first window, so it opens after the declarations
            // above.
            WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Accueil";
        }
    }
}
