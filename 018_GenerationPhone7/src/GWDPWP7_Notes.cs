/*
 * Sets up the project object for a notes application. The constructor stores itself as the static
 * project instance and fills in the shared project info. The init override registers image
 * resources and declares one collection and four windows by name. The initialisation procedure
 * creates the notes folder and publishes two globals. The typed getters look windows and the
 * collection up by the same names used when declaring them, so a name changed in one place must
 * change in the other.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.CSharp;
using GARRIRO.Public.CSharp;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.WL;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7
{
	public class GWDPWP7_Notes : WDProjet
	{
		/// <summary>
		/// Set by the constructor so static code can reach the project object; it is null until
		/// then.
		/// </summary>
		public static GWDPWP7_Notes ms_Project = null;
		/// <summary>
		/// Notes folder path, filled during project initialisation and published as global
		/// gsRepNotes.
		/// </summary>
		public static WDObjet vWD_gsRepNotes = null;
		public static WDObjet vWD_gsSep = null;
		/// <summary>
		/// Each getter asks the base for the item by its declared name and casts with as, so a type
		/// mismatch gives null rather than an exception.
		/// </summary>
		public GWDFFEN_Edition GetGWDFFEN_Edition() { return GEN_GetFenetre("FEN_Edition", true) as GWDFFEN_Edition;}
		public GWDFFEN_Confirmation GetGWDFFEN_Confirmation() { return GEN_GetFenetre("FEN_Confirmation", true) as GWDFFEN_Confirmation;}
		public GWDFFEN_APropos GetGWDFFEN_APropos() { return GEN_GetFenetre("FEN_APropos", true) as GWDFFEN_APropos;}
		public GWDFFEN_Accueil GetGWDFFEN_Accueil() { return GEN_GetFenetre("FEN_Accueil", true) as GWDFFEN_Accueil;}
		/// <summary>
		/// The name, accented letter included, must match the string passed to
		/// GEN_DeclareCollection exactly.
		/// </summary>
		public GWDCPCOL_ProceduresGlobales GetGWDCPCOL_ProceduresGlobales() { return GEN_GetCollection("COL_ProcéduresGlobales") as GWDCPCOL_ProceduresGlobales;}


		public GWDPWP7_Notes()
		{
			// Published first so the static accessors see this instance.
			ms_Project = this;
			// The project info is a shared singleton, so these names apply program-wide.
			WDInfoProjet vInfoRCProjet = WDInfoProjet.GEN_Instance;
			vInfoRCProjet.GEN_NomProjet = "WP7 Notes";
			vInfoRCProjet.GEN_NomAssembly = "WP7 Notes";
			vInfoRCProjet.GEN_NomConfiguration = "Windows Phone";
			vInfoRCProjet.GEN_NomExe = "WP7 Notes";
			vInfoRCProjet.GEN_DescriptionExe = "WP7 Notes";
			vInfoRCProjet.GEN_VersionExe = "1.0.0.0";
		}

		protected override WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Initialisation de WP7 Notes";
			// The base initialisation runs before the globals are created.
			base.GEN_vPCODE_InitialisationProjet(pcode);
			vWD_gsRepNotes = new WDChaine();
			// An empty string plus "/notes" gives the path "/notes".
			vWD_gsRepNotes.SetValeur(new WDChaine().OpPlus("/notes"));
			this.GEN_AjouteVariableGlobale("gsRepNotes", vWD_gsRepNotes);
			// The && short-circuits: creation is tried only when the folder is missing, and the
			// error shows only if that creation returns false.
			if ((APIFichier.GEN_FRepertoireExiste(vWD_gsRepNotes.GetString())).OpEgal(false) && (APIFichier.GEN_FRepCree(vWD_gsRepNotes.GetString())).OpEgal(false))
			{
				APIIHMCore.GEN_MessageBoxErreur("Problème lors de la création du répertoire des notes");
			}
			vWD_gsSep = new WDChaine();
			vWD_gsSep.SetValeur("$sep$");
			this.GEN_AjouteVariableGlobale("gsSep", vWD_gsSep);
			// Returns a void marker named after this method, since the procedure yields no value.
			return new WDVoid("GEN_vPCODE_InitialisationProjet");
		}

		protected override void GEN_vOnInit()
		{
			// Each call maps a source image path to the file name used at run time.
			ContexteRessources vRCContexte = ContexteRessources.GEN_Instance;
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\WINPHONE 7_EDT.PNG", @"winphone_7_edt_13.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\EDIT_282X46.PNG", @"edit_282x46_12.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\EDIT_282X300.PNG", @"edit_282x300_11.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\SAUVER.PNG", @"sauver_10.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\VALIDER.PNG", @"valider_9.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\ANNULER.PNG", @"annuler_8.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\WINPHONE 7_SELECT.PNG", @"winphone_7_select_7.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\WINPHONE 7_ROLLOVER.PNG", @"winphone_7_rollover_6.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\WINPHONE 7_BREAK.PNG", @"winphone_7_break_5.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\SUPPRIMER.PNG", @"supprimer_4.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\INFO.PNG", @"info_3.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BLUE\AJOUTER.PNG", @"ajouter_2.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\TITRE.PNG", @"titre_1.png");
			vRCContexte.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 NOTES\IMAGES\BG.PNG", @"bg_0.png");
			this.GEN_DeclareCollection("COL_ProcéduresGlobales", typeof(GWDCPCOL_ProceduresGlobales));
			this.GEN_DeclareFenetre("FEN_Edition", typeof(GWDFFEN_Edition));
			this.GEN_DeclareFenetre("FEN_Confirmation", typeof(GWDFFEN_Confirmation));
			this.GEN_DeclareFenetre("FEN_APropos", typeof(GWDFFEN_APropos));
			this.GEN_DeclareFenetre("FEN_Accueil", typeof(GWDFFEN_Accueil));
			// Makes FEN_Accueil, declared just above, the first window to open.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Accueil";
		}


	}
}
