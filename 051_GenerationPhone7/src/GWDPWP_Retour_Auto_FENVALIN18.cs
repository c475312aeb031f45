using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Std.File;
using GARRIRO.Std.Random;
using GARRIRO.VM.String;
using GARRIRO.Std.Misc;
using GARRIRO.VM.Oop;
using GARRIRO.UI.Core;
using GARRIRO.UI.ZR;
using GARRIRO.UI.TextBlock;
using GARRIRO.UI.Image;
using GARRIRO.UI.TextBox;
using GARRIRO.UI.Button;
using GenerationPhone7.Tableaux;
using GARRIRO.VM.Array;
using GenerationPhone7.ControlesUtilisateur;
using GARRIRO.UI.CaptionCtrl;
using GARRIRO.UI.Container;
using GARRIRO.Device.Camera;
using GARRIRO.UI.Mouse;
using System.Windows;

namespace GenerationPhone7
{
	/// <summary>
	/// Cette classe est associée au projet "WP Retour Auto FENVALIN18".
	/// </summary>
	public class GWDPWP_Retour_Auto_FENVALIN18 : WDProjet
	{
		/// <summary>
		/// Instance unique du projet en cours.
		/// </summary>
		public static GWDPWP_Retour_Auto_FENVALIN18 ms_Project = null;

		#region Raccourcis de getion des fenêtres du projet
		
		/// <summary>
		/// Retourne l'instance de la fenêtre "FEN_SaisieReserve".
		/// </summary>
		public GWDFFEN_SaisieReserve GetGWDFFEN_SaisieReserve()
		{
			return GEN_GetFenetre("FEN_SaisieReserve", true) as GWDFFEN_SaisieReserve;
		}
		/// <summary>
		/// Retourne l'instance de la fenêtre "FEN_Retour_Véhicule".
		/// </summary>
		public GWDFFEN_Retour_Vehicule GetGWDFFEN_Retour_Vehicule()
		{
			// The name passed here must match the one declared in GEN_vOnInit character for
			// character, accent included, while the C# type name drops the accent.
			return GEN_GetFenetre("FEN_Retour_Véhicule", true) as GWDFFEN_Retour_Vehicule;
		}
		/// <summary>
		/// Retourne l'instance de la fenêtre "FEN_Choix_du_véhicule".
		/// </summary>
		public GWDFFEN_Choix_du_vehicule GetGWDFFEN_Choix_du_vehicule()
		{
			// Same rule here: "FEN_Choix_du_véhicule" keeps its accent to match its declaration
			// and the name of the first window.
			return GEN_GetFenetre("FEN_Choix_du_véhicule", true) as GWDFFEN_Choix_du_vehicule;
		}

		#endregion


		#region Raccourcis de getion des collections globales du projet
		
		/// <summary>
		/// Retourne l'instance de la collection globale "COL_RetourAuto".
		/// </summary>
		public GWDCPCOL_RetourAuto GetGWDCPCOL_RetourAuto()
		{
			// Returns null if the registered collection is not a GWDCPCOL_RetourAuto, because of
			// the "as" cast.
			return GEN_GetCollection("COL_RetourAuto") as GWDCPCOL_RetourAuto;
		}

		#endregion

		/// <summary>
		/// Constructeur du projet "WP Retour Auto FENVALIN18".
		/// </summary>
		public GWDPWP_Retour_Auto_FENVALIN18()
			:base()
		{
			// Sets the shared project instance before anything else, so later code can reach this
			// project through ms_Project while the constructor is still running.
			ms_Project = this;
			
			WDInfoProjet infoProjet = WDInfoProjet.GEN_Instance;
			infoProjet.GEN_NomProjet="WP Retour Auto FENVALIN18";
			infoProjet.GEN_NomAssembly="WP Retour Auto FENVALIN18";
			infoProjet.GEN_NomConfiguration="Application Windows Phone";
			infoProjet.GEN_NomExe="WP Retour Auto FENVALIN18";
			infoProjet.GEN_DescriptionExe="WP Retour Auto FENVALIN18";
			infoProjet.GEN_VersionExe="1.0.0.0";
		}

		/// <summary>
		/// PCode exécuté avant l'initialisation globale du projet.
		/// </summary>
		/// <param name="pcode">PCode en cours.</param>
        /// <returns>Résultat de l'exécution du PCode.</returns>
		protected override WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Initialisation de WP Retour Auto FENVALIN18";
			base.GEN_vPCODE_InitialisationProjet(pcode);
			// Initialisation des collections globales.
			GWDCPCOL_RetourAuto.fWD_chargeTableauVoiture();
			return new WDVoid("GEN_vPCODE_InitialisationProjet");
		}
		/// <summary>
		/// PCode exécuté avant arrêt de l'application.
		/// </summary>
		/// <param name="pcode">PCode en cours.</param>
		/// <returns>Résultat de l'exécution du PCode.</returns>
		protected override WDObjet GEN_vPCODE_FermetureProjet(PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Fermeture de WP Retour Auto FENVALIN18";
			base.GEN_vPCODE_FermetureProjet(pcode);
			// Appel des PTrait de "Fermeture de projet".
			GWDCPCOL_RetourAuto.fWD_sauveTableauVoiture();
			return new WDVoid("GEN_vPCODE_FermetureProjet");
		}

		/// <summary>
		/// Déclaration des ressources du projet, des collections globales et des fenêtres.
		/// </summary>
		protected override void GEN_vOnInit()
		{
			// Déclaration des ressources du projet.
			ContexteRessources ctxRessources = ContexteRessources.GEN_Instance;
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\AUTO_VUE_DESSUS.PNG",
				"auto_vue_dessus_7.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\WINPHONE 7_BTN_STD.PNG",
				"winphone_7_btn_std_6.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\WINPHONE 7_SELECT.PNG",
				"winphone_7_select_5.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\WINPHONE 7_ROLLOVER.PNG",
				"winphone_7_rollover_4.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\WINPHONE 7_EDT.PNG",
				"winphone_7_edt_3.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\WINPHONE 7_BREAK.PNG",
				"winphone_7_break_2.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\IMGVOITURE.PNG",
				"imgvoiture_1.png");
			// Unlike the other resources, this source path is relative, and it maps to a different
			// resource name from the absolute IMGVOITURE.PNG entry above it.
			ctxRessources.GEN_AjouteRessource(
				@"imgvoiture.png",
				"imgvoiture_0.png");
			ctxRessources.GEN_AjouteRessource(
				@"D:\WXSPOOLER\EXEMPLES\WP RETOUR AUTO FENVALIN18\CROIX.PNG",
				"croix_8.png");

			// Déclaration des collections globales du projet.
			GEN_DeclareCollection("COL_RetourAuto", typeof(GWDCPCOL_RetourAuto));
			// Déclaration des fenêtres du projet.
			GEN_DeclareFenetre("FEN_SaisieReserve", typeof(GWDFFEN_SaisieReserve));
			// Window names are declared here before the first window is named below; the getters
			// above look windows up by these same strings.
			GEN_DeclareFenetre("FEN_Retour_Véhicule", typeof(GWDFFEN_Retour_Vehicule));
			GEN_DeclareFenetre("FEN_Choix_du_véhicule", typeof(GWDFFEN_Choix_du_vehicule));
			// Déclaration de la fenêtre principale du projet.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Choix_du_véhicule";
		}
	}
}
