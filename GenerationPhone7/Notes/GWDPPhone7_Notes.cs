using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7 {
  /// <summary>
  /// Classe du projet Phone7_Notes
  /// </summary>
  public class GWDPPhone7_Notes : WDProjet {
    public GWDPPhone7_Notes() { 

      // Permet d'accéder facilement au projet
      ms_Project = this;

      // Initialise les description du projet
      WDInfoProjet wdInfoProjet = WDInfoProjet.GEN_Instance;
      // These values describe the built app; the exe name, assembly name and version are read from
      // this shared instance.
      wdInfoProjet.GEN_NomProjet = "Phone7_Notes";
      wdInfoProjet.GEN_NomAssembly = "Phone7_Notes";
      wdInfoProjet.GEN_NomConfiguration = "Windows Phone";
      wdInfoProjet.GEN_NomExe = "Phone7_Notes";
      wdInfoProjet.GEN_DescriptionExe = "Phone7_Notes";
      wdInfoProjet.GEN_VersionExe = "218.17007.8.4";
    }

    // Code d'initialisation du projet
    protected override WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours parPCode) {
      parPCode.GEN_Libelle = "Initialisation de Phone7_Notes";
      // Base initialisation runs first so the project context exists before globals are registered
      // into it.
      base.GEN_vPCODE_InitialisationProjet(parPCode);
      vWD_gsRepNotes = new WDChaine();
      // The notes folder path comes from joining onto a new string, and every note file path is
      // read back from this global.
      vWD_gsRepNotes.SetValeur(new WDChaine().OpPlus("/notes"));
      // Procedures and windows look the global up by this name, so renaming it here means renaming
      // every lookup too.
      GEN_AjouteVariableGlobale("gsRepNotes", vWD_gsRepNotes);
      // Pour la création du dossier permettant de stocker nos notes
      if ((APIFichier.GEN_FRepertoireExiste(vWD_gsRepNotes.GetString()).OpEgal(false))
        && (APIFichier.GEN_FRepCree(vWD_gsRepNotes.GetString()).OpEgal(false))) {
        APIIHMCore.GEN_Info("Problème lors de la création du répertoire des notes");
      }
      // séparateur pour le marqueur de date
      vWD_gsSep = new WDChaine();
      // Saved notes use this marker to set off the date, so changing it leaves notes written with
      // the old marker unreadable by code that splits on the new one.
      vWD_gsSep.SetValeur("$sep$");
      // Registered under "gsSep" for the same name-based lookup as gsRepNotes.
      GEN_AjouteVariableGlobale("gsSep", vWD_gsSep);
      // Project initialisation returns no value, so a void result is returned once setup ends.
      return new WDVoid ("GEN_vPCODE_InitialisationProjet");
    }

    // Initialisation des ressources du projet
    protected override void GEN_vOnInit() {
      ContexteRessources eltContexteRessources = ContexteRessources.GEN_Instance;
      // The first argument is the image's location at build time and the second is the name the
      // app uses at runtime, so screens refer to the second.
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\WINPHONE 7_EDT.PNG", "winphone_7_edt_13.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\EDIT_282X46.PNG", "edit_282x46_12.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\EDIT_282X300.PNG", "edit_282x300_11.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\SAUVER.PNG", "sauver_10.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\ANNULER.PNG", "annuler_9.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\WINPHONE 7_SELECT.PNG", "winphone_7_select_8.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\WINPHONE 7_ROLLOVER.PNG", "winphone_7_rollover_7.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\WINPHONE 7_BREAK.PNG", "winphone_7_break_6.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\VALIDER.PNG", "valider_5.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\SUPPRIMER.PNG", "supprimer_4.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\INFO.PNG", "info_3.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BLUE\\AJOUTER.PNG", "ajouter_2.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\TITRE.PNG", "titre_1.png");
      eltContexteRessources.GEN_AjouteRessource("D:\\WXSPOOLER\\EXEMPLES\\PHONE7 NOTES\\IMAGES\\BG.PNG", "bg_0.png");

      // Déclaration de la collection de procédures
      GEN_DeclareCollection("COL_ProcéduresGlobales", typeof(GWDCPCOL_ProceduresGlobales));
      
      // Déclaration de la liste des fenêtres
      GEN_DeclareFenetre("FEN_Edition", typeof(GWDFFEN_Edition));
      // The accessors below ask for windows by these exact names, so a name changed here must
      // change there as well.
      GEN_DeclareFenetre("FEN_Confirmation", typeof(GWDFFEN_Confirmation));
      GEN_DeclareFenetre("FEN_APropos", typeof(GWDFFEN_APropos));
      GEN_DeclareFenetre("FEN_Accueil", typeof(GWDFFEN_Accueil));

      // This must equal one of the names declared just above, or no first window can be found at
      // start-up.
      WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Accueil";
    }

    /// <summary>
    /// Pour accéder facilement à l'objet Projet
    /// </summary>
    public static GWDPPhone7_Notes ms_Project;

    /// <summary>
    /// Accesseur vers la fenêtre : FEN_Edition
    /// </summary>
    /// <returns>FEN_Edition</returns>
    public GWDFFEN_Edition GetGWDFFEN_Edition() {
      // "as" returns null rather than throwing if the stored window is of another type.
      return this.GEN_GetFenetre("FEN_Edition", true) as GWDFFEN_Edition;
    }

    /// <summary>
    /// Accesseur vers la fenêtre : FEN_Confirmation
    /// </summary>
    /// <returns>FEN_Confirmation</returns>
    public GWDFFEN_Confirmation GetGWDFFEN_Confirmation() {
      return this.GEN_GetFenetre("FEN_Confirmation", true) as GWDFFEN_Confirmation;
    }

    /// <summary>
    /// Accesseur vers la fenêtre : FEN_APropos
    /// </summary>
    /// <returns>FEN_APropos</returns>
    public GWDFFEN_APropos GetGWDFFEN_APropos() {
      return this.GEN_GetFenetre("FEN_APropos", true) as GWDFFEN_APropos;
    }

    /// <summary>
    /// Accesseur vers la fenêtre : FEN_Accueil
    /// </summary>
    /// <returns>FEN_Accueil</returns>
    public GWDFFEN_Accueil GetGWDFFEN_Accueil() {
      return this.GEN_GetFenetre("FEN_Accueil", true) as GWDFFEN_Accueil;
    }

    /// <summary>
    /// Accesseur vers la collection : COL_ProcéduresGlobales
    /// </summary>
    /// <returns>COL_ProcéduresGlobales</returns>
    public GWDCPCOL_ProceduresGlobales GetGWDCPCOL_ProceduresGlobales() {
      // The key keeps the accent and must match the declared collection name exactly, or the
      // lookup finds nothing and the cast returns null.
      return this.GEN_GetCollection("COL_ProcéduresGlobales") as GWDCPCOL_ProceduresGlobales;
    }
    
    /// <summary>
    /// Variable globale : gsRepNotes
    /// </summary>
    public static WDObjet vWD_gsRepNotes;

    /// <summary>
    /// Variable globale : gsSep
    /// </summary>
    public static WDObjet vWD_gsSep;
  } // class GWDPPhone7_Notes

} // namespace
