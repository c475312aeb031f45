/*
 * Sets up a one-window phone project. The constructor stores itself in a static field and fills
 * the shared project-info singleton with names, version, date mask and French day and month lists.
 * The init override then registers image resources, declares the chrono window type and names it
 * as the first window. GetGWDFFEN_Chrono looks that window up by the same name.
 */
namespace GenerationPhone7
{
    using GARRIRO.Public.Core;

    public class GWDPWP7_Chrono : WDProjet
    {
        // Projet
        public static GWDPWP7_Chrono ms_Project;

        public GWDFFEN_Chrono GetGWDFFEN_Chrono() 
        {
            // The name must match the one given to GEN_DeclareFenetre, and the "as" cast gives
            // null instead of throwing if the object found is another type.
            return GEN_GetFenetre("FEN_Chrono", true) as GenerationPhone7.GWDFFEN_Chrono;
        }
        

        /***************
         * CONSTRUCTUER DU PROJET
         ***************/
        public GWDPWP7_Chrono()
        {
            // Each construction overwrites this field, so it holds the latest instance.
            ms_Project = this;

            // Configuration du projet
            WDInfoProjet oInfos = WDInfoProjet.GEN_Instance;

            oInfos.GEN_NomProjet = "WP7 Chrono";
            oInfos.GEN_NomAssembly = "WP7 Chrono";
            oInfos.GEN_NomConfiguration = "Application Windows Phone";
            oInfos.GEN_NomExe = "WP7 Chrono";
            oInfos.GEN_DescriptionExe = "WP7 Chrono";
            oInfos.GEN_VersionExe = "1.0.0.0";

            // Tableau des jours et mois
            oInfos.GEN_MasqueDate = "JJ/MM/AAAA";
            // Both lists are separated by semicolons and start the week on Monday, with seven days
            // and twelve months.
            oInfos.GEN_JourSemaine = "Lundi;Mardi;Mercredi;Jeudi;Vendredi;Samedi;Dimanche";
            oInfos.GEN_MoisAnnee = "Janvier;Février;Mars;Avril;Mai;Juin;Juillet;Août;Septembre;Octobre;Novembre;Décembre";
        }

        /// <summary>
        /// Initialisation du projet
        /// </summary>
        protected override void GEN_vOnInit()
        {
            ContexteRessources oContexteRessources = ContexteRessources.GEN_Instance;
            // Each call pairs a source image path with the resource name given as its second
            // argument.
            oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 CHRONO\WINPHONE 7_EDT.PNG", "winphone_7_edt_2.png");
            oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 CHRONO\WINPHONE 7_BTN_STD.PNG", "winphone_7_btn_std_1.png");
            oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 CHRONO\CHRONO.PNG", "chrono_0.png");
            
            // Déclaration des fenętres du projet
            GEN_DeclareFenetre("FEN_Chrono", typeof(GWDFFEN_Chrono));

            WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Chrono";
        }

    }
}
