/*
 * Edits the minimum and maximum surface bounds of a search structure that the caller passes in as
 * the first open parameter. On load, the window copies both bounds into its two input fields, and
 * each edit in a field writes the new value straight back into that same structure. The single
 * menu option, Valider, asks the FEN_EditerRecherche window of the project to refresh its fields
 * and then closes this window. All nested controls reach the shared structure through their Parent
 * link, which points at this window.
 */
namespace GenerationPhone7
{
	using GARRIRO.Public.Core.Types;

	public class GWDFFEN_Superficie : GARRIRO.Public.IHM.IHMCore.WDFenetre 
	{
		/// <summary>
		/// Fenêtre racine du traitement
		/// </summary>
		public GenerationPhone7.GWDFFEN_Superficie Racine;

		/// <summary>
		/// Fenêtre parente du traitement
		/// </summary>
		public GenerationPhone7.GWDFFEN_Superficie Parent;

		#region LesChamps

		public GenerationPhone7.GWDFFEN_Superficie.GWDSAI_SurfaceMin mWD_SAI_SurfaceMin;

		public GenerationPhone7.GWDFFEN_Superficie.GWDSAI_SurfaceMax mWD_SAI_SurfaceMax;

		#endregion

		#region LesMenus

		public GenerationPhone7.GWDFFEN_Superficie.GWDM_Menu mWD__Menu;

		#endregion

		#region GlobaleSup
		/// <summary>
		/// Search structure received as the first open parameter; the load step and both input
		/// handlers cast it to GWDCSTRecherche and read or write its surface bounds.
		/// </summary>
		public WDObjet vWD_gStRecherche;
		#endregion

		public GWDFFEN_Superficie() 
		{
			// A top-level window is its own root and parent, so Parent.vWD_gStRecherche in the
			// code below resolves to this window's own global.
			Racine = this;
			Parent = this;
		}

		// Code procédural d'initialisation des variables globales
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Superficie";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int nComptParamAutresVal = 0;
			if (WD_tabParam != null) nComptParamAutresVal = WD_tabParam.Length;
			// With no parameter the global becomes null, yet the steps below cast and read it, so
			// the window has to be opened with a search structure as its first argument.
			if (nComptParamAutresVal >= 1) vWD_gStRecherche = WD_tabParam[0]; else vWD_gStRecherche = null;
			// Registers the value under the name gStRecherche so the runtime can resolve that name
			// for this window.
			base.GEN_AjouteVariableGlobale("gStRecherche", vWD_gStRecherche);
			// The minimum is copied whatever its value, including 0.
			mWD_SAI_SurfaceMin.SetValeur(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMin);
			// A stored maximum of 0 stands for no upper bound, so the Max field keeps its initial
			// value instead of showing 0; for example, min 50 and max 0 fill only the Min field
			// with 50.
			if(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMax.OpDiff(0))
				mWD_SAI_SurfaceMax.SetValeur(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMax);
			return new WDVoid("");
		}

		/// <summary>
		/// Déclaration des procédures internes et externes du fenêtre
		/// </summary>
		protected override void GEN_vDeclareProcedures() 
		{
		}

		protected void _ActiveEcoute() 
		{
		}

		/// <summary>
		/// Construction du fenêtre
		/// </summary>
		protected override void GEN_vCreeChamp() 
		{
			// Controls are only instantiated here; their Racine and Parent links are set in
			// GEN_vInitialiserObjet, which therefore depends on this having run first.
			mWD_SAI_SurfaceMin = new GWDSAI_SurfaceMin();
			mWD_SAI_SurfaceMax = new GWDSAI_SurfaceMax();
			mWD__Menu = new GWDM_Menu();
		}

		/// <summary>
		/// Initialisation du fenêtre
		/// </summary>
		protected override void GEN_vInitialiserObjet() 
		{
			GEN_QUID = 3746174364;
			GEN_CheckSum = "804265529";
			GEN_Nom = "FEN_Superficie";
			GEN_Type = 1;
			SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			_ActiveEcoute();
			// Each control gets its links before GEN_AjouteChamp registers it, so they are in
			// place when its initialisation reads Racine and its handler reads Parent.
			mWD_SAI_SurfaceMin.Racine = Racine;
			mWD_SAI_SurfaceMin.Parent = this;
			mWD_SAI_SurfaceMin.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_SurfaceMin);

			mWD_SAI_SurfaceMax.Racine = Racine;
			mWD_SAI_SurfaceMax.Parent = this;
			mWD_SAI_SurfaceMax.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_SurfaceMax);

			// Parent.Racine is this window itself, because the constructor set both links to this.
			mWD__Menu.Racine = Parent.Racine;
			mWD__Menu.Parent = this;
			mWD__Menu.GEN_Parent = this;
			GEN_AjouteMenuPrincipal(mWD__Menu);
		}
		#region GWDSAI_SurfaceMin

		/// <summary>
		/// Champ SAIS: SAI_SurfaceMin
		/// </summary>
		public class GWDSAI_SurfaceMin   : GARRIRO.Public.IHM.ChampSaisie.WDSaisie 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Parent;

			public GWDSAI_SurfaceMin() 
			{
			}

			/// <summary>
			/// Initialisation du champ SAIS: SAI_SurfaceMin
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 21929433664;
				GEN_CheckSum = "980513217";
				GEN_Nom = "SAI_SurfaceMin";
				GEN_Type = 20004;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// Min sits at y=146 and Max at y=267, both 298 wide at x=11, so the two fields
				// stack vertically.
				GEN_SetPositionInitiale(11, 146);
				GEN_SetTailleInitiale(298, 74);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 1;
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Surface min :"));
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081u,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Trebuchet MS",-11,4278190081u,false,false);
				GEN_PositionZoneSaisie = 11;
				GEN_LargeurZoneSaisie = 298;
				// Same input mask as SAI_SurfaceMax.
				SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine("9 999"));
				SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				// Turns on the modification event so that GEN_vPCODE_Modification below runs on
				// each edit.
				_ActiveEcoute();
			}

			/// <summary>
			/// Runs on each change to the field and writes the typed value into the shared
			/// structure's nSuperficieMin.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Modification(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "A chaque modification de SAI_SurfaceMin";
				base.GEN_vPCODE_Modification(pcode);
				// An emptied field writes nothing, so the structure keeps the last non-empty
				// minimum.
				if(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme.OpDiff("")) {
					((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMin.SetValeur(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme);
				}
				return new WDVoid("GEN_vPCODE_Modification");
			}

			protected void _ActiveEcoute() 
			{
				base.GEN_ActiveEvenement_Modification();
			}
		}
		#endregion

		#region GWDSAI_SurfaceMax

		/// <summary>
		/// Champ SAIS: SAI_SurfaceMax
		/// </summary>
		public class GWDSAI_SurfaceMax   : GARRIRO.Public.IHM.ChampSaisie.WDSaisie 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Parent;

			public GWDSAI_SurfaceMax() 
			{
			}

			/// <summary>
			/// Initialisation du champ SAIS: SAI_SurfaceMax
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 21997095964;
				GEN_CheckSum = "981189861";
				GEN_Nom = "SAI_SurfaceMax";
				GEN_Type = 20004;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(11, 267);
				GEN_SetTailleInitiale(298, 74);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 1;
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Surface max :"));
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081u,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Trebuchet MS",-11,4278190081u,false,false);
				GEN_PositionZoneSaisie = 11;
				GEN_LargeurZoneSaisie = 298;
				SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine("9 999"));
				SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Modification(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "A chaque modification de SAI_SurfaceMax";
				base.GEN_vPCODE_Modification(pcode);
				// As for the minimum: only a non-empty value replaces nSuperficieMax; clearing the
				// field keeps the previous maximum.
				if(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme.OpDiff("")) {
					((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMax.SetValeur(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme);
				}
				return new WDVoid("GEN_vPCODE_Modification");
			}

			protected void _ActiveEcoute() 
			{
				base.GEN_ActiveEvenement_Modification();
			}
		}
		#endregion

		#region GWDM_Menu
		public class GWDM_Menu   : GARRIRO.Public.IHM.Menu.WDMenuPrincipal 
		{
			/// <summary>
			/// Fenêtre racine du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Racine;

			/// <summary>
			/// Fenêtre parente du traitement
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie Parent;

			#region OptionsMenuWL

			/// <summary>
			/// Created when the menu object is built, so it already exists when
			/// GEN_vInitialiserSousObjets links and adds it.
			/// </summary>
			public GenerationPhone7.GWDFFEN_Superficie.GWDM_Menu.GWDMOPT_Menu mWD_OPT_Menu = new GWDMOPT_Menu();
			#endregion

			public GWDM_Menu() 
			{
			}

			/// <summary>
			/// Ajout des options dans le menu
			/// </summary>
			protected override void GEN_vInitialiserSousObjets() 
			{
				// Reads the menu's Parent, so the window must assign that link before it adds the
				// menu.
				mWD_OPT_Menu.Racine = Parent.Racine;
				mWD_OPT_Menu.Parent = this;
				mWD_OPT_Menu.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Menu);
			}

			/// <summary>
			/// Initialisation du menu : _Menu
			/// </summary>
			protected override void GEN_vInitialiserObjet() 
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 442672864;
				GEN_Nom = "_Menu";
				GEN_Type = 40001;
				GEN_VisibleInitial = true;
			}
			#region GWDMOPT_Menu

			/// <summary>
			/// Option de menu : _Menu.OPT_Menu
			/// </summary>
			public class GWDMOPT_Menu   : GARRIRO.Public.IHM.Menu.WDOptionMenuBouton 
			{
				/// <summary>
				/// Fenêtre racine du traitement
				/// </summary>
				public GenerationPhone7.GWDFFEN_Superficie Racine;

				/// <summary>
				/// Fenêtre parente du traitement
				/// </summary>
				public GenerationPhone7.GWDFFEN_Superficie.GWDM_Menu Parent;

				public GWDMOPT_Menu() 
				{
				}

				/// <summary>
				/// Initialisation de l'option de menu : _Menu.OPT_Menu
				/// </summary>
				protected override void GEN_vInitialiserObjet() 
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 16926266564;
					GEN_Nom = "OPT_Menu";
					GEN_Type = 40001;
					SetPropriete(EPROPRIETE.PropImage, new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\valider.png"));
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Valider"));
					GEN_EtatInitial = 0;
				}

				/// <summary>
				/// Validation saves nothing here: every edit was already written into the search
				/// structure, so this step only refreshes the editing window and closes this one.
				/// </summary>
				protected override WDObjet GEN_vPCODE_SelectionMenu(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Menu";
					base.GEN_vPCODE_SelectionMenu(pcode);
					// Refreshing must come before closing, so that FEN_EditerRecherche shows the
					// bounds just entered.
					GWDPWP7_Immo.ms_Project.GetGWDFFEN_EditerRecherche().fWD_rafraichitChamps();
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
			#endregion
		}
		#endregion

	}
}
