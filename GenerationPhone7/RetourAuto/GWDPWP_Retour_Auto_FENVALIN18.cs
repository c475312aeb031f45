/*
 * Sets up the app's project object for the GARRIRO runtime. The constructor stores the instance in
 * a static field and fills the shared project info. GEN_vOnInit registers the image resources and
 * declares one collection and three windows by name, and the typed getters later fetch them by
 * those same names. Project initialisation loads the car table through the collection's static
 * method, and project closing saves it back.
 */
#pragma warning disable 109,114,219,429

namespace GenerationPhone7 {
	using global::GARRIRO.Public.Core.Contexte;
	using global::GARRIRO.Public.Core.Types;
	public class GWDPWP_Retour_Auto_FENVALIN18 : global::GARRIRO.Public.Core.WDProjet {
		/// <summary>
		/// Set by the constructor, so it holds the most recently built instance.
		/// </summary>
		public static GWDPWP_Retour_Auto_FENVALIN18 ms_Project;
		public GWDFFEN_SaisieReserve GetGWDFFEN_SaisieReserve() {
			// The key must match the string declared in GEN_vOnInit; the `as` cast gives null
			// instead of throwing if the returned object is not this window type.
			return GEN_GetFenetre("FEN_SaisieReserve", true) as GWDFFEN_SaisieReserve;
		}
		public GWDFFEN_Retour_Vehicule GetGWDFFEN_Retour_Vehicule() {
			// The key keeps the accented é while the class name drops it, so copy the key from the
			// declaration, not from the type name.
			return GEN_GetFenetre("FEN_Retour_Véhicule", true) as GWDFFEN_Retour_Vehicule;
		}
		public GWDFFEN_Choix_du_vehicule GetGWDFFEN_Choix_du_vehicule() {
			return GEN_GetFenetre("FEN_Choix_du_véhicule", true) as GWDFFEN_Choix_du_vehicule;
		}
		public GWDCPCOL_RetourAuto GetGWDCPCOL_RetourAuto() {
			// Collections are fetched by GEN_GetCollection, not GEN_GetFenetre, and use the same
			// key as GEN_DeclareCollection.
			return GEN_GetCollection("COL_RetourAuto") as GWDCPCOL_RetourAuto;
		}
		public GWDPWP_Retour_Auto_FENVALIN18() {
			ms_Project = this;
			// GEN_Instance is shared, so these values apply to the whole project.
			global::GARRIRO.Public.Core.WDInfoProjet p_oInfoProjet = global::GARRIRO.Public.Core.WDInfoProjet.GEN_Instance;
			p_oInfoProjet.GEN_NomProjet = "WP Retour Auto";
			p_oInfoProjet.GEN_NomAssembly = "WP Retour Auto";
			p_oInfoProjet.GEN_NomConfiguration = "Application Windows Phone";
			p_oInfoProjet.GEN_NomExe = "WP Retour Auto";
			p_oInfoProjet.GEN_DescriptionExe = "";
			p_oInfoProjet.GEN_VersionExe = "1.0.6.0";
		}
		protected override WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours pcode) {
			pcode.GEN_Libelle = "Initialisation de WP Retour Auto FENVALIN18";
			// The base step runs first; the car table is loaded only after it returns.
			base.GEN_vPCODE_InitialisationProjet(pcode);
			{
				GWDCPCOL_RetourAuto.fWD_chargeTableauVoiture();
				return new WDVoid("GEN_vPCODE_InitialisationProjet");
			}
		}

		protected override WDObjet GEN_vPCODE_FermetureProjet(PCodeEnCours pcode) {
			pcode.GEN_Libelle = "Fermeture de WP Retour Auto FENVALIN18";
			base.GEN_vPCODE_FermetureProjet(pcode);
			{
				// Saving pairs with the load in initialisation and runs after the base closing
				// step.
				GWDCPCOL_RetourAuto.fWD_sauveTableauVoiture();
				return new WDVoid("GEN_vPCODE_FermetureProjet");
			}
		}

		protected override void GEN_vOnInit() {
			global::GARRIRO.Public.Core.ContexteRessources p_oContexteDllRessources = global::GARRIRO.Public.Core.ContexteRessources.GEN_Instance;
			{
				// Each call pairs a source image path with the name it is registered under.
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\STOCK-PHOTO-SPORTS-CAR-TOP-VIEW-ORIGINAL-CAR-DESIGN-62244202.JPG", "stock_photo_sports_car_top_view_original_car_design_62244202_8.jpg");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\CROIX.PNG", "croix_7.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\WINPHONE 7_BTN_STD.PNG", "winphone_7_btn_std_6.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\WINPHONE 7_SELECT.PNG", "winphone_7_select_5.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\WINPHONE 7_ROLLOVER.PNG", "winphone_7_rollover_4.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\WINPHONE 7_EDT.PNG", "winphone_7_edt_3.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\WINPHONE 7_BREAK.PNG", "winphone_7_break_2.png");
				p_oContexteDllRessources.GEN_AjouteRessource("D:\\SOURCE.APPLICATIF\\TORTOISE\\GARTATIA\\18.0\\WP RETOUR AUTO FENVALIN18\\IMGVOITURE.PNG", "imgvoiture_1.png");
				p_oContexteDllRessources.GEN_AjouteRessource("imgvoiture.png", "imgvoiture_0.png");
				// These declarations bind each name to its class; the getters above depend on
				// them.
				GEN_DeclareCollection("COL_RetourAuto", typeof(GWDCPCOL_RetourAuto));
				GEN_DeclareFenetre("FEN_SaisieReserve", typeof(GWDFFEN_SaisieReserve));
				GEN_DeclareFenetre("FEN_Retour_Véhicule", typeof(GWDFFEN_Retour_Vehicule));
				GEN_DeclareFenetre("FEN_Choix_du_véhicule", typeof(GWDFFEN_Choix_du_vehicule));
				// The first window must be one of the three names declared just above.
				global::GARRIRO.Public.Core.WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Choix_du_véhicule";
			}
		}
	}
}
