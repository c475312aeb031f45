using GARRIRO.Public.Core;
using GARRIRO.Public.TypeComplexe.Tableau;
using GARRIRO.Public.Core.Types;

namespace GenerationPhone7
{
	/// <summary>
	/// Project class that registers the app's name, image resources, windows, a procedure
	/// collection and global variables, then exposes typed accessors to the windows and the
	/// collection. The constructor fills the shared project info and resource context. GEN_vOnInit
	/// maps window and collection names to their types. GEN_vPCODE_InitialisationProjet creates the
	/// globals in dependency order and then loads saved favorites and searches.
	/// </summary>
	public class GWDPWP7_Immo:WDProjet
		{
		/// <summary>
		/// Set by the constructor to the instance being built, so other code can reach the project
		/// statically; a second construction would replace it.
		/// </summary>
		public static GWDPWP7_Immo ms_Project;

		// Raccourcis sur les composants du projet
		#region Raccourcis
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Prix".
		/// </summary>
		public GWDFFEN_Prix GetGWDFFEN_Prix()
			{
			// Each accessor looks a window up by the exact name declared in GEN_vOnInit, accents
			// included, and casts it with "as", so a name mismatch or a window of another type
			// yields null instead of throwing.
			return GEN_GetFenetre("FEN_Prix", true) as GWDFFEN_Prix;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Détails".
		/// </summary>
		public GWDFFEN_Details GetGWDFFEN_Details()
			{
			// The lookup name keeps the accent ("FEN_Détails") while the class name drops it;
			// renaming one side without the other makes this return null.
			return GEN_GetFenetre("FEN_Détails", true) as GWDFFEN_Details;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Localisation".
		/// </summary>
		public GWDFFEN_Localisation GetGWDFFEN_Localisation()
			{
			return GEN_GetFenetre("FEN_Localisation", true) as GWDFFEN_Localisation;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Supprimer".
		/// </summary>
		public GWDFFEN_Supprimer GetGWDFFEN_Supprimer()
			{
			return GEN_GetFenetre("FEN_Supprimer", true) as GWDFFEN_Supprimer;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Résultats".
		/// </summary>
		public GWDFFEN_Resultats GetGWDFFEN_Resultats()
			{
			return GEN_GetFenetre("FEN_Résultats", true) as GWDFFEN_Resultats;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Villes".
		/// </summary>
		public GWDFFEN_Villes GetGWDFFEN_Villes()
			{
			return GEN_GetFenetre("FEN_Villes", true) as GWDFFEN_Villes;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_EditerRecherche".
		/// </summary>
		public GWDFFEN_EditerRecherche GetGWDFFEN_EditerRecherche()
			{
			return GEN_GetFenetre("FEN_EditerRecherche", true) as GWDFFEN_EditerRecherche;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Départements".
		/// </summary>
		public GWDFFEN_Departements GetGWDFFEN_Departements()
			{
			return GEN_GetFenetre("FEN_Départements", true) as GWDFFEN_Departements;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Catégorie".
		/// </summary>
		public GWDFFEN_Categorie GetGWDFFEN_Categorie()
			{
			return GEN_GetFenetre("FEN_Catégorie", true) as GWDFFEN_Categorie;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Favoris".
		/// </summary>
		public GWDFFEN_Favoris GetGWDFFEN_Favoris()
			{
			return GEN_GetFenetre("FEN_Favoris", true) as GWDFFEN_Favoris;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Rechercher".
		/// </summary>
		public GWDFFEN_Rechercher GetGWDFFEN_Rechercher()
			{
			return GEN_GetFenetre("FEN_Rechercher", true) as GWDFFEN_Rechercher;
			}
		
		/// <summary>
		///  Raccourci vers la fenêtre "FEN_Superficie".
		/// </summary>
		public GWDFFEN_Superficie GetGWDFFEN_Superficie()
			{
			return GEN_GetFenetre("FEN_Superficie", true) as GWDFFEN_Superficie;
			}
		
		/// <summary>
		///  Raccourci vers la collection "COL_ProcéduresGlobales".
		/// </summary>
		public GWDCPCOL_ProceduresGlobales GetGWDCPCOL_ProceduresGlobales()
			{
			// Collections are fetched with GEN_GetCollection, which takes no second flag here,
			// unlike the window lookups above.
			return GEN_GetCollection("COL_ProcéduresGlobales") as GWDCPCOL_ProceduresGlobales;
			}
		#endregion
		
		/// <summary>
		/// Publishes project and assembly names to the shared WDInfoProjet singleton and registers
		/// every image resource before any window can need them.
		/// </summary>
		public GWDPWP7_Immo()
			{
			ms_Project = this;
			
			// Envoi des infos du projet à la classe de base
			WDInfoProjet oInfoProj = WDInfoProjet.GEN_Instance;
			// Resources go into a shared singleton context, so registrations accumulate there
			// rather than on this instance.
			ContexteRessources oRessources = ContexteRessources.GEN_Instance;
			oInfoProj.GEN_NomProjet = "WM Immo";
			oInfoProj.GEN_NomAssembly = "WM Immo";
			
			// Ajout des ressources du projet.
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ÉTOILE.PNG", @"etoile_21.png");
			// Each call pairs a source image path with the short resource name other code uses;
			// the numeric suffixes in those names run down from 21 to 0 in call order.
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\PLUS.PNG", @"plus_20.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\IC_SUPPRIMER.PNG", @"ic_supprimer_19.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\IC_EDITER.PNG", @"ic_editer_18.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\BANNIERE.PNG", @"banniere_17.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\VALIDER.PNG", @"valider_16.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_BTN_STD.PNG", @"activphone7_btn_std_15.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\MAISON_ORANGE.PNG", @"maison_orange_14.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\RECHERCHE.PNG", @"recherche_13.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\BANNIERE2.PNG", @"banniere2_12.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_EDT.PNG", @"activphone7_edt_11.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_CBOX.PNG", @"activphone7_cbox_10.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\MAISON.PNG", @"maison_9.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\TOP_BAR.PNG", @"top_bar_8.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\ETOILE_ON.PNG", @"etoile_on_7.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\ETOILE_OFF.PNG", @"etoile_off_6.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\BG_CLIC.PNG", @"bg_clic_5.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\IMAGES\SEPARATEUR.PNG", @"separateur_4.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_TABLE_COLTITLE.PNG", @"activphone7_table_coltitle_3.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_ROLLOVER.PNG", @"activphone7_rollover_2.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_SELECT.PNG", @"activphone7_select_1.png");
			oRessources.GEN_AjouteRessource(@"D:\MES PROJETS MOBILE\16\FENVALIN\FENVALIN_TECH_WX16_LIVRABLE\EXEMPLES LOCAUX POUR MAJ\WP7 IMMO\ACTIVPHONE7_RADIO.PNG", @"activphone7_radio_0.png");
			}
			/// <summary>
			/// Order matters here: gsRepDonnées must be set before the two file paths built from
			/// it, gsServeurWEB before every URL built from it, and the data folder must exist
			/// before the loading calls at the end.
			/// </summary>
			protected override WDObjet GEN_vPCODE_InitialisationProjet(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
			base.GEN_vPCODE_InitialisationProjet(pcode);
			// Le projet dispose des variables globales suivantes :
			// <b>gtabRecherche</b> (Tableau)
			vWD_gtabRecherche = new WDTableauSimple(1, new int[]{0}, 0, 36, typeof(GWDCSTRecherche), false, null);
			// Globals are registered under their exact names, accents included, so any lookup by
			// name must use "gtabRecherche" spelled this way.
			GEN_AjouteVariableGlobale("gtabRecherche", vWD_gtabRecherche);
			// <b>gtabIDFavoris</b> (Tableau)
			vWD_gtabIDFavoris = new WDTableauSimple(1, new int[]{0}, 0, 8, null, false, null);
			GEN_AjouteVariableGlobale("gtabIDFavoris", vWD_gtabIDFavoris);
			// <b>gsRepDonnées</b> (Chaîne)
			vWD_gsRepDonnees = (WDChaine)(new WDChaine());
			// An empty string plus "/prefs" gives "/prefs", which becomes the data folder used for
			// both files below.
			vWD_gsRepDonnees.SetValeur((WDObjet)(new WDChaine()).OpPlus(@"/prefs"));
			GEN_AjouteVariableGlobale("gsRepDonnées", vWD_gsRepDonnees);
			// <b>gsFichierRecherches</b> (Chaîne)
			vWD_gsFichierRecherches = (WDChaine)(new WDChaine());
			// Concatenation with no separator added: "/prefs" + "/recherches.txt" gives
			// "/prefs/recherches.txt"; the leading slash in the suffix is what separates them.
			vWD_gsFichierRecherches.SetValeur((WDObjet) (vWD_gsRepDonnees).OpPlus(@"/recherches.txt"));
			GEN_AjouteVariableGlobale("gsFichierRecherches", vWD_gsFichierRecherches);
			// <b>gsFichierFavoris</b> (Chaîne)
			vWD_gsFichierFavoris = (WDChaine)(new WDChaine());
			// Same pattern, giving "/prefs/favoris.txt"; both files therefore depend on the folder
			// value set above.
			vWD_gsFichierFavoris.SetValeur((WDObjet) (vWD_gsRepDonnees).OpPlus(@"/favoris.txt"));
			GEN_AjouteVariableGlobale("gsFichierFavoris", vWD_gsFichierFavoris);
			// The folder is created only when it does not exist yet, so repeated starts leave an
			// existing folder and its files untouched.
			if (((WDObjet)GARRIRO.Public.WL.Fichier.APIFichier.GEN_FRepertoireExiste((vWD_gsRepDonnees).GetString())).GetBool() == false)
				{
				GARRIRO.Public.WL.Fichier.APIFichier.GEN_FRepCree((vWD_gsRepDonnees).GetString());
				}
			// <b>gsServeurWEB</b> (Chaîne)
			vWD_gsServeurWEB = (WDChaine)(new WDChaine());
			// The base address ends with a slash because each URL below is formed by plain
			// concatenation; without it the page name would be glued to the last path segment.
			vWD_gsServeurWEB.SetValeur(@"http://localhost/WEBIMMO_PHONE7_WEB/FR/");
			GEN_AjouteVariableGlobale("gsServeurWEB", vWD_gsServeurWEB);
			// <b>gsURLDepartements</b> (Chaîne)
			vWD_gsURLDepartements = (WDChaine)(new WDChaine());
			// Base address + "departements.awp"; changing gsServeurWEB before this point changes
			// every URL built from it.
			vWD_gsURLDepartements.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"departements.awp"));
			GEN_AjouteVariableGlobale("gsURLDepartements", vWD_gsURLDepartements);
			// <b>gsURLVilles</b> (Chaîne)
			vWD_gsURLVilles = (WDChaine)(new WDChaine());
			vWD_gsURLVilles.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"villes.awp"));
			GEN_AjouteVariableGlobale("gsURLVilles", vWD_gsURLVilles);
			// <b>gsURLRésultats</b> (Chaîne)
			vWD_gsURLResultats = (WDChaine)(new WDChaine());
			vWD_gsURLResultats.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"resultats.awp"));
			GEN_AjouteVariableGlobale("gsURLRésultats", vWD_gsURLResultats);
			// <b>gsURLFavoris</b> (Chaîne)
			vWD_gsURLFavoris = (WDChaine)(new WDChaine());
			vWD_gsURLFavoris.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"favoris.awp"));
			GEN_AjouteVariableGlobale("gsURLFavoris", vWD_gsURLFavoris);
			// <b>gsURLPhoto</b> (Chaîne)
			vWD_gsURLPhoto = (WDChaine)(new WDChaine());
			vWD_gsURLPhoto.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"photo.awp"));
			GEN_AjouteVariableGlobale("gsURLPhoto", vWD_gsURLPhoto);
			// <b>gsURLLocalisation</b> (Chaîne)
			vWD_gsURLLocalisation = (WDChaine)(new WDChaine());
			// The last URL built from the base address; all six share the same prefix.
			vWD_gsURLLocalisation.SetValeur((WDObjet) (vWD_gsServeurWEB).OpPlus(@"localisation.awp"));
			GEN_AjouteVariableGlobale("gsURLLocalisation", vWD_gsURLLocalisation);
			// <b>gsSeperateur</b> (Chaîne)
			vWD_gsSeperateur = (WDChaine)(new WDChaine());
			// Registered under the name "gsSeperateur", spelled this way, so lookups by name must
			// use that exact spelling.
			vWD_gsSeperateur.SetValeur(@"$SEP$");
			GEN_AjouteVariableGlobale("gsSeperateur", vWD_gsSeperateur);
			// Favorites are loaded, then searches, only after every global above exists and the
			// data folder has been created.
			GWDCPCOL_ProceduresGlobales.fWD_chargeFavoris();
			GWDCPCOL_ProceduresGlobales.fWD_chargeRecherches();
			// No value is returned to the caller; the WDVoid only carries the method name.
			return new WDVoid("GEN_vPCODE_InitialisationProjet");
			}
			/// <summary>
			/// Declares the procedure collection and each window by name and type; these names are
			/// the keys used by the accessors above, so both lists must stay in sync.
			/// </summary>
			protected override void GEN_vOnInit()
			{
			// The collection is declared before the windows, with the same accented name used by
			// GetGWDCPCOL_ProceduresGlobales.
			base.GEN_DeclareCollection("COL_ProcéduresGlobales", typeof(GWDCPCOL_ProceduresGlobales));
			base.GEN_DeclareFenetre("FEN_Prix", typeof(GWDFFEN_Prix));
			base.GEN_DeclareFenetre("FEN_Détails", typeof(GWDFFEN_Details));
			base.GEN_DeclareFenetre("FEN_Localisation", typeof(GWDFFEN_Localisation));
			base.GEN_DeclareFenetre("FEN_Supprimer", typeof(GWDFFEN_Supprimer));
			base.GEN_DeclareFenetre("FEN_Résultats", typeof(GWDFFEN_Resultats));
			base.GEN_DeclareFenetre("FEN_Villes", typeof(GWDFFEN_Villes));
			base.GEN_DeclareFenetre("FEN_EditerRecherche", typeof(GWDFFEN_EditerRecherche));
			base.GEN_DeclareFenetre("FEN_Départements", typeof(GWDFFEN_Departements));
			base.GEN_DeclareFenetre("FEN_Catégorie", typeof(GWDFFEN_Categorie));
			base.GEN_DeclareFenetre("FEN_Favoris", typeof(GWDFFEN_Favoris));
			base.GEN_DeclareFenetre("FEN_Rechercher", typeof(GWDFFEN_Rechercher));
			base.GEN_DeclareFenetre("FEN_Superficie", typeof(GWDFFEN_Superficie));
			// Sets the search window as the first window shown; the name must match one declared
			// above.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Rechercher";
			}
		/// <summary>
		/// These statics stay null until GEN_vPCODE_InitialisationProjet assigns them, so reading
		/// them earlier gives null; each is typed as WDObjet even when it holds a WDChaine or a
		/// WDTableauSimple.
		/// </summary>
		public static WDObjet vWD_gtabRecherche = null;
		public static WDObjet vWD_gtabIDFavoris = null;
		public static WDObjet vWD_gsRepDonnees = null;
		public static WDObjet vWD_gsFichierRecherches = null;
		public static WDObjet vWD_gsFichierFavoris = null;
		/// <summary>
		/// Every URL field below is derived from this one at initialization only; changing it later
		/// does not rebuild them.
		/// </summary>
		public static WDObjet vWD_gsServeurWEB = null;
		public static WDObjet vWD_gsURLDepartements = null;
		public static WDObjet vWD_gsURLVilles = null;
		public static WDObjet vWD_gsURLResultats = null;
		public static WDObjet vWD_gsURLFavoris = null;
		public static WDObjet vWD_gsURLPhoto = null;
		public static WDObjet vWD_gsURLLocalisation = null;
		/// <summary>
		/// Holds the "$SEP$" string set during initialization.
		/// </summary>
		public static WDObjet vWD_gsSeperateur = null;
		}
}
