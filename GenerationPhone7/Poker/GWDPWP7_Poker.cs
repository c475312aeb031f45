/*
 * Sets up the poker application's project object for the GARRIRO framework. The constructor
 * publishes the instance through a static field and fills the shared project-info singleton with
 * names and version. The init override maps image files to packaged resource names, declares the
 * global-procedures collection and the main window under string keys, and marks that window as the
 * first one shown. The two getters look those same keys up again and cast the result, so each key
 * must match its declaration exactly.
 */
using GARRIRO;
using GARRIRO.Public;
using GARRIRO.Public.Core;
using System.Windows.Controls;
using System.Windows;

namespace GenerationPhone7
{
	// Représente le projet
	public class GWDPWP7_Poker : WDProjet
	{
		// Handle vers le projet courant
		public static GWDPWP7_Poker ms_Project;

		// Retourne la fenêtre 
		public GWDFFEN_Principale GetGWDFFEN_Principale()
		{
			// Looks the window up by the key declared in GEN_vOnInit; the "as" cast gives null
			// instead of throwing if the stored object is not a GWDFFEN_Principale.
			return GEN_GetFenetre("FEN_Principale", true) as GWDFFEN_Principale;
		}

		// Retourne la collection 
		public GWDCPProcedures_globales_de_Pocket_Pocker GetGWDCPProcedures_globales_de_Pocket_Pocker()
		{
			// Uses the same collection key string that GEN_vOnInit declares, including its
			// spelling; any mismatch, or a failed "as" cast, yields null.
			return GEN_GetCollection("Procedures globales de Pocket Pocker") as GWDCPProcedures_globales_de_Pocket_Pocker;
		}

		// Constructeur
		public GWDPWP7_Poker()
		{
			// Each construction overwrites this static, so it refers to the most recently built
			// project, and it is set before any configuration runs.
			ms_Project = this;

			// Configuration du projet
			WDInfoProjet oInfo = WDInfoProjet.GEN_Instance;
			oInfo.GEN_NomProjet = @"WP7 Poker";
			oInfo.GEN_NomAssembly = @"WP7 Poker";
			oInfo.GEN_NomConfiguration = @"Application Windows Phone";
			oInfo.GEN_NomExe = @"WP7 Poker";
			oInfo.GEN_DescriptionExe = @"WP7 Poker";
			oInfo.GEN_VersionExe = @"1.0.0.0";
		}

		// Déclaration des éléments du projet
		protected override void GEN_vOnInit()
		{
			ContexteRessources oContexteRessources = ContexteRessources.GEN_Instance;
			// Each call pairs a source image name with a packaged name whose trailing number
			// counts up from 0 across the card images, for example "2C.png" to "ac_0.png", and
			// "14T.png" to "a4t_51.png" for index 51.
			oContexteRessources.GEN_AjouteRessource(@"2T.png", @"at_3.png");
			oContexteRessources.GEN_AjouteRessource(@"2Q.png", @"aq_2.png");
			oContexteRessources.GEN_AjouteRessource(@"2P.png", @"ap_1.png");
			oContexteRessources.GEN_AjouteRessource(@"2C.png", @"ac_0.png");
			oContexteRessources.GEN_AjouteRessource(@"3C.png", @"ac_4.png");
			oContexteRessources.GEN_AjouteRessource(@"3P.png", @"ap_5.png");
			oContexteRessources.GEN_AjouteRessource(@"3Q.png", @"aq_6.png");
			oContexteRessources.GEN_AjouteRessource(@"3T.png", @"at_7.png");
			oContexteRessources.GEN_AjouteRessource(@"4C.png", @"ac_8.png");
			oContexteRessources.GEN_AjouteRessource(@"4P.png", @"ap_9.png");
			oContexteRessources.GEN_AjouteRessource(@"4Q.png", @"aq_10.png");
			oContexteRessources.GEN_AjouteRessource(@"4T.png", @"at_11.png");
			oContexteRessources.GEN_AjouteRessource(@"5C.png", @"ac_12.png");
			oContexteRessources.GEN_AjouteRessource(@"5P.png", @"ap_13.png");
			oContexteRessources.GEN_AjouteRessource(@"5Q.png", @"aq_14.png");
			oContexteRessources.GEN_AjouteRessource(@"5T.png", @"at_15.png");
			oContexteRessources.GEN_AjouteRessource(@"6C.png", @"ac_16.png");
			oContexteRessources.GEN_AjouteRessource(@"6P.png", @"ap_17.png");
			oContexteRessources.GEN_AjouteRessource(@"6Q.png", @"aq_18.png");
			oContexteRessources.GEN_AjouteRessource(@"6T.png", @"at_19.png");
			oContexteRessources.GEN_AjouteRessource(@"7C.png", @"ac_20.png");
			oContexteRessources.GEN_AjouteRessource(@"7P.png", @"ap_21.png");
			oContexteRessources.GEN_AjouteRessource(@"7Q.png", @"aq_22.png");
			oContexteRessources.GEN_AjouteRessource(@"7T.png", @"at_23.png");
			oContexteRessources.GEN_AjouteRessource(@"8C.png", @"ac_24.png");
			oContexteRessources.GEN_AjouteRessource(@"8P.png", @"ap_25.png");
			oContexteRessources.GEN_AjouteRessource(@"8Q.png", @"aq_26.png");
			oContexteRessources.GEN_AjouteRessource(@"8T.png", @"at_27.png");
			oContexteRessources.GEN_AjouteRessource(@"9C.png", @"ac_28.png");
			oContexteRessources.GEN_AjouteRessource(@"9P.png", @"ap_29.png");
			oContexteRessources.GEN_AjouteRessource(@"9Q.png", @"aq_30.png");
			oContexteRessources.GEN_AjouteRessource(@"9T.png", @"at_31.png");
			oContexteRessources.GEN_AjouteRessource(@"10C.png", @"a0c_32.png");
			oContexteRessources.GEN_AjouteRessource(@"10P.png", @"a0p_33.png");
			oContexteRessources.GEN_AjouteRessource(@"10Q.png", @"a0q_34.png");
			oContexteRessources.GEN_AjouteRessource(@"10T.png", @"a0t_35.png");
			oContexteRessources.GEN_AjouteRessource(@"11C.png", @"a1c_36.png");
			oContexteRessources.GEN_AjouteRessource(@"11P.png", @"a1p_37.png");
			oContexteRessources.GEN_AjouteRessource(@"11Q.png", @"a1q_38.png");
			oContexteRessources.GEN_AjouteRessource(@"11T.png", @"a1t_39.png");
			oContexteRessources.GEN_AjouteRessource(@"12C.png", @"a2c_40.png");
			oContexteRessources.GEN_AjouteRessource(@"12P.png", @"a2p_41.png");
			oContexteRessources.GEN_AjouteRessource(@"12Q.png", @"a2q_42.png");
			oContexteRessources.GEN_AjouteRessource(@"12T.png", @"a2t_43.png");
			oContexteRessources.GEN_AjouteRessource(@"13C.png", @"a3c_44.png");
			oContexteRessources.GEN_AjouteRessource(@"13P.png", @"a3p_45.png");
			oContexteRessources.GEN_AjouteRessource(@"13Q.png", @"a3q_46.png");
			oContexteRessources.GEN_AjouteRessource(@"13T.png", @"a3t_47.png");
			oContexteRessources.GEN_AjouteRessource(@"14C.png", @"a4c_48.png");
			oContexteRessources.GEN_AjouteRessource(@"14P.png", @"a4p_49.png");
			oContexteRessources.GEN_AjouteRessource(@"14Q.png", @"a4q_50.png");
			oContexteRessources.GEN_AjouteRessource(@"14T.png", @"a4t_51.png");
			oContexteRessources.GEN_AjouteRessource(@"Dos.png", @"dos_52.png");
			// This absolute path is registered to "dos_52.png", the same packaged name as the
			// relative "Dos.png" entry just above it.
			oContexteRessources.GEN_AjouteRessource(@"D:\WXSpooler\Exemples\WP7 Poker\Exe\Dos.png", @"dos_52.png");
			// The remaining images are registered by absolute path and continue the index sequence
			// at 53 through 55.
			oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 POKER\TOP-BAR.PNG", @"top_bar_53.png");
			oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 POKER\WINPHONE 7_BTN_STD.PNG", @"winphone_7_btn_std_54.png");
			oContexteRessources.GEN_AjouteRessource(@"D:\WXSPOOLER\EXEMPLES\WP7 POKER\WINPHONE 7_EDT.PNG", @"winphone_7_edt_55.png");
			// The collection key and type declared here are what the collection getter relies on
			// when it resolves and casts the collection.
			GEN_DeclareCollection("Procedures globales de Pocket Pocker", typeof(GWDCPProcedures_globales_de_Pocket_Pocker));
			GEN_DeclareFenetre("FEN_Principale", typeof(GWDFFEN_Principale));
			// The first-window name must equal the key declared on the previous line.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = @"FEN_Principale";
		}
	}
}
