/*
 * Shows a window where the user picks a room count for a search, using a selector with seven
 * options labelled "Indifférent" and "1" to "6" and a fixed caption. The window gets a search
 * object as its first parameter and keeps it in vWD_gstRecherche. When the selector initializes,
 * it reads that object's mWD_nNbPieces and shows the count plus one. Each change writes the
 * selector value minus one back into the object, refreshes the FEN_EditerRecherche window and
 * closes this window. Setup runs in stages: GEN_vCreeChamp builds the controls, then each
 * GEN_vInitialiserObjet passes Racine down to its children.
 */
using GenerationPhone7;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampSelecteur;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7
{
	public class GWDFFEN_Categorie : WDFenetre
	{
		/// <summary>
		/// The room-count selector. Its value is kept one ahead of the stored count in
		/// mWD_nNbPieces.
		/// </summary>
		public class GWDSEL_Categorie : WDSelecteur
		{
			/// <summary>
			/// First option added, labelled "Indifférent". Its initialization copies Racine into
			/// GEN_Fenetre, so Racine must be set before this option is initialized.
			/// </summary>
			public class GWDSEL_Categorie_Option_0 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Indifférent"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_0
			/// <summary>
			/// Options 1 to 6 follow the same pattern with the labels "1" to "6".
			/// </summary>
			public class GWDSEL_Categorie_Option_1 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("1"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_1
			public class GWDSEL_Categorie_Option_2 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("2"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_2
			public class GWDSEL_Categorie_Option_3 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("3"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_3
			public class GWDSEL_Categorie_Option_4 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("4"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_4
			public class GWDSEL_Categorie_Option_5 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("5"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_5
			public class GWDSEL_Categorie_Option_6 : WDOptionSelecteur
			{
				public GWDFFEN_Categorie Racine;
				public GWDSEL_Categorie Parent;
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("6"));
				} //FIN DE GEN_vInitialiserObjet
			} //FIN DE GWDSEL_Categorie_Option_6
			public GWDFFEN_Categorie Racine;
			public GWDFFEN_Categorie Parent;
			public GWDSEL_Categorie_Option_0 mWD_SEL_Categorie_Option_0 = new GWDSEL_Categorie_Option_0();
			public GWDSEL_Categorie_Option_1 mWD_SEL_Categorie_Option_1 = new GWDSEL_Categorie_Option_1();
			public GWDSEL_Categorie_Option_2 mWD_SEL_Categorie_Option_2 = new GWDSEL_Categorie_Option_2();
			public GWDSEL_Categorie_Option_3 mWD_SEL_Categorie_Option_3 = new GWDSEL_Categorie_Option_3();
			public GWDSEL_Categorie_Option_4 mWD_SEL_Categorie_Option_4 = new GWDSEL_Categorie_Option_4();
			public GWDSEL_Categorie_Option_5 mWD_SEL_Categorie_Option_5 = new GWDSEL_Categorie_Option_5();
			public GWDSEL_Categorie_Option_6 mWD_SEL_Categorie_Option_6 = new GWDSEL_Categorie_Option_6();
			/// <summary>
			/// Runs at the end of GEN_vInitialiserObjet. It turns on the modification event that
			/// GEN_vPCODE_Modification handles.
			/// </summary>
			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Modification();
			} //FIN DE _ActiveEcoute
			/// <summary>
			/// Sets each option's Racine before adding it, because each option's own initialization
			/// reads Racine. The order of the GEN_AjouteOption calls sets the order of the options,
			/// and so which value each option stands for.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				mWD_SEL_Categorie_Option_0.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_0);
				mWD_SEL_Categorie_Option_1.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_1);
				mWD_SEL_Categorie_Option_2.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_2);
				mWD_SEL_Categorie_Option_3.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_3);
				mWD_SEL_Categorie_Option_4.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_4);
				mWD_SEL_Categorie_Option_5.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_5);
				mWD_SEL_Categorie_Option_6.Racine = Racine;
				GEN_AjouteOption(mWD_SEL_Categorie_Option_6);
			} //FIN DE GEN_vInitialiserSousObjets
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 19844814764U;
				GEN_CheckSum = "959621009";
				GEN_Nom = "SEL_Catégorie";
				GEN_Type = 6;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(72, 88);
				GEN_SetTailleInitiale(176, 385);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(500, 1000, 1000, 1000, 4);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Sélecteur"));
				GEN_SetStyleLibelle("Segoe WP", -11d, 4278190081U, false, false, false, -1, 0, 0);
				GEN_SetStyleOption("Segoe WP", -11d, 4278190081U, false, false, false);
				_ActiveEcoute();
			} //FIN DE GEN_vInitialiserObjet
			protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Initialisation de SEL_Catégorie";
				base.GEN_vPCODE_Initialisation(pcode);
				// Stores the count plus one, so a stored 3 gives selector value 4. If values count
				// from 1 in the order the options were added, value 4 is the option labelled "3"
				// and a stored 0 falls on "Indifférent". Parent is the window here, and its
				// vWD_gstRecherche is cast to GWDCSTRecherche, so it must already hold the window
				// parameter.
				SetValeur(((GWDCSTRecherche)Parent.vWD_gstRecherche).mWD_nNbPieces.OpPlus(1));
				return new WDVoid("GEN_vPCODE_Initialisation");
			} //FIN DE GEN_vPCODE_Initialisation
			/// <summary>
			/// Undoes the offset applied at initialization by writing the selector value minus one
			/// into mWD_nNbPieces. Value 4 stores 3, and value 1 stores 0.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Modification(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "A chaque modification de SEL_Catégorie";
				base.GEN_vPCODE_Modification(pcode);
				((GWDCSTRecherche)Parent.vWD_gstRecherche).mWD_nNbPieces.SetValeur(OpMoins(1));
				// The count is written before this refresh, so FEN_EditerRecherche shows the new
				// value. The window then closes, so any single change ends the dialog.
				GWDPWP7_Immo.ms_Project.GetGWDFFEN_EditerRecherche().fWD_rafraichitChamps();
				APIIHMCore.GEN_Ferme();
				return new WDVoid("GEN_vPCODE_Modification");
			} //FIN DE GEN_vPCODE_Modification
		} //FIN DE GWDSEL_Categorie
		/// <summary>
		/// Fixed caption placed above the selector.
		/// </summary>
		public class GWDLIB_SansNom1 : WDLibelle
		{
			public GWDFFEN_Categorie Racine;
			public GWDFFEN_Categorie Parent;
			protected void _ActiveEcoute()
			{
			} //FIN DE _ActiveEcoute
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 11066554064U;
				GEN_CheckSum = "873660185";
				GEN_Nom = "LIB_SansNom1";
				GEN_Type = 3;
				SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(24, 32);
				GEN_SetTailleInitiale(272, 30);
				SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
				GEN_SetAncrage(500, 1000, 1000, 1000, 4);
				// The caption text is set once here and nothing else in this window changes it.
				Valeur = new WDChaine("Nombre de pièces : ");
				SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
				SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
				SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
				_ActiveEcoute();
			} //FIN DE GEN_vInitialiserObjet
		} //FIN DE GWDLIB_SansNom1
		public GWDFFEN_Categorie Racine;
		public GWDFFEN_Categorie Parent;
		public GWDSEL_Categorie mWD_SEL_Categorie;
		public GWDLIB_SansNom1 mWD_LIB_SansNom1;
		/// <summary>
		/// Holds the search object passed in when the window opens, or null when no parameter was
		/// given. The selector reads and writes its mWD_nNbPieces.
		/// </summary>
		public WDObjet vWD_gstRecherche;
		/// <summary>
		/// The window is its own Racine and Parent. It passes this reference down to its controls
		/// in GEN_vInitialiserObjet.
		/// </summary>
		public GWDFFEN_Categorie()
		{
			Racine = this;
			Parent = this;
		} //FIN DE THIS
		/// <summary>
		/// Reads the optional first window parameter. With zero parameters or a null array,
		/// WD_NBPARAM stays 0 and vWD_gstRecherche becomes null.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Catégorie";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int WD_NBPARAM = 0;
			if (WD_tabParam != null)
			{
				WD_NBPARAM = WD_tabParam.Length;
			}
			if (0 < WD_NBPARAM)
			{
				vWD_gstRecherche = WD_tabParam[0];
				//RÉCUPÉRÉ DANS LE PARAMÈTRE DE FENÊTRE (référence fenêtre)
			}
			else
			{
				vWD_gstRecherche = null;
			}
			// Registers the value under the name "gstRecherche", even when it is null.
			GEN_AjouteVariableGlobale("gstRecherche", vWD_gstRecherche);
			return new WDVoid("");
		} //FIN DE GEN_vPCODE_DeclarationGlobales
		protected override void GEN_vDeclareProcedures()
		{
		} //FIN DE GEN_vDeclareProcedures
		protected void _ActiveEcoute()
		{
		} //FIN DE _ActiveEcoute
		/// <summary>
		/// Creates both controls. The control fields stay null until this runs, and
		/// GEN_vInitialiserObjet uses them, so this step must come first.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_SEL_Categorie = new GWDSEL_Categorie();
			mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
		} //FIN DE GEN_vCreeChamp
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 3898531064U;
			GEN_CheckSum = "805789112";
			GEN_Nom = "FEN_Catégorie";
			GEN_Type = 1;
			SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			_ActiveEcoute();
			// Each control gets Racine, Parent and GEN_Parent before GEN_AjouteChamp. The selector
			// needs Racine set before it passes it on to its options, and it needs Parent to reach
			// vWD_gstRecherche.
			mWD_SEL_Categorie.Racine = Racine;
			mWD_SEL_Categorie.Parent = this;
			mWD_SEL_Categorie.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SEL_Categorie);
			mWD_LIB_SansNom1.Racine = Racine;
			mWD_LIB_SansNom1.Parent = this;
			mWD_LIB_SansNom1.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_SansNom1);
		} //FIN DE GEN_vInitialiserObjet
	} //FIN DE GWDFFEN_Categorie
} //FIN DE namespace
