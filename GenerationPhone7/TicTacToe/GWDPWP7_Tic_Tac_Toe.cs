/*
 * Configures a tic-tac-toe application project. The constructor keeps the instance in a static
 * field and writes names, version and date settings into the shared project info. GEN_vOnInit then
 * registers image resources, declares one collection and two windows by name, and picks the first
 * window to open. The getters look up those same names and cast the result, so a name in a getter
 * must match its declaration.
 */
namespace GenerationPhone7
{
    using GARRIRO.Public.Core;
    
    public class GWDPWP7_Tic_Tac_Toe : WDProjet
    {
	    /// <summary>
	    /// Set by the constructor, so each new construction replaces the instance stored here.
	    /// </summary>
	    public static GWDPWP7_Tic_Tac_Toe ms_Project;

        /// <summary>
        /// The "as" cast yields null if the name was declared with another type; a window that is
        /// unknown or not open is a fatal error.
        /// </summary>
        public GWDFFEN_CONFIRMATION GetGWDFFEN_CONFIRMATION() { return GEN_GetFenetre("FEN_CONFIRMATION", true) as GWDFFEN_CONFIRMATION; }
        public GWDFFEN_PRINCIPALE GetGWDFFEN_PRINCIPALE() { return GEN_GetFenetre("FEN_PRINCIPALE", true) as GWDFFEN_PRINCIPALE; }
        /// <summary>
        /// Same cast pattern as the window getters: gives null when the collection found under
        /// "pGestionCase" is not a GWDCPpGestionCase.
        /// </summary>
        public GWDCPpGestionCase GetGWDCPpGestionCase() { return GEN_GetCollection("pGestionCase") as GWDCPpGestionCase; }

		#region Constructeur

		public GWDPWP7_Tic_Tac_Toe()
        {
		    ms_Project = this;

            // Every value below is written to the instance returned by WDInfoProjet.GEN_Instance,
            // not to a copy owned by this project.
            WDInfoProjet l_infoProjet =  WDInfoProjet.GEN_Instance;
            l_infoProjet.GEN_NomProjet = "WP7 Tic Tac Toe";
            l_infoProjet.GEN_NomAssembly = "WP7 Tic Tac Toe";
            l_infoProjet.GEN_NomConfiguration = "Application Windows Phone";
            l_infoProjet.GEN_NomExe = "WP7 Tic Tac Toe";
            l_infoProjet.GEN_DescriptionExe = "WP7 Tic Tac Toe";
            l_infoProjet.GEN_VersionExe = "1.0.0.0";
            l_infoProjet.GEN_MasqueDate = "JJ/MM/AAAA";
            // Seven semicolon-separated day names, starting with Monday; the next line holds
            // twelve month names in the same form.
            l_infoProjet.GEN_JourSemaine = "Lundi;Mardi;Mercredi;Jeudi;Vendredi;Samedi;Dimanche";
            l_infoProjet.GEN_MoisAnnee = "Janvier;Février;Mars;Avril;Mai;Juin;Juillet;Août;Septembre;Octobre;Novembre;Décembre";
        }
        #endregion

		///<summary>
		/// Rempli la collection des ressources
		///</summary>
		protected override void  GEN_vOnInit()
        {
            ContexteRessources l_res = ContexteRessources.GEN_Instance;
            // Each call pairs a source image with a resource name; the two calls for rond and
            // croix pass bare file names rather than full paths.
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\WINPHONE 7_PICT_CLOSE_16_5.PNG", "winphone_7_pict_close_16_5_8.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\SÉPARATEUR_VERTICAL.PNG", "separateur_vertical_7.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\SÉPARATEUR_HORIZONTAL.PNG", "separateur_horizontal_6.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\BACKGROUND.JPG", "background_5.jpg");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\WINPHONE 7_PICT_OK_16_5.PNG", "winphone_7_pict_ok_16_5_4.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\WINPHONE 7_PICT_CANCEL_16_5.PNG", "winphone_7_pict_cancel_16_5_3.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\WINPHONE 7_BTN_STD.PNG", "winphone_7_btn_std_2.png");
            l_res.GEN_AjouteRessource(@"rond.png", "rond_1.png");
            l_res.GEN_AjouteRessource(@"croix.png", "croix_0.png");
            l_res.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 TIC TAC TOE\WINPHONE 7_PICT_NEW_16_5.PNG", "winphone_7_pict_new_16_5_9.png");
			GEN_DeclareCollection("pGestionCase", typeof (GWDCPpGestionCase));
			GEN_DeclareFenetre("FEN_CONFIRMATION", typeof (GWDFFEN_CONFIRMATION));
			GEN_DeclareFenetre("FEN_PRINCIPALE", typeof (GWDFFEN_PRINCIPALE));
			// This name must match the window declared just above.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_PRINCIPALE";
		}
	}
}
