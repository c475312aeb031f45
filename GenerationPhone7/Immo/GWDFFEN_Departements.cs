/*
 * Shows a list of departments downloaded over HTTP and lets the user pick one for a search
 * criteria structure. At initialisation the window starts ChargeDépartements on a thread: it
 * fetches the text at GWDPWP7_Immo.vWD_gsURLDepartements, parses it into the global array
 * gtabSTDepartements and adds one repeating-zone row per entry, after a leading "<Indifférent>"
 * row. InitZR rebuilds the same rows from the array without a network call. Selecting a row writes
 * its name and number into the structure received as the window's first parameter, refreshes the
 * FEN_Localisation window and closes this one.
 */
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.WL.HTTP;
using GARRIRO.Public.WL.Tableau;
using GARRIRO.Public.WL.ChampZR;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.VM;
using GARRIRO.Public.TypeComplexe.Tableau;
using System.Reflection;

namespace GenerationPhone7
{
	/// <summary>
	/// Window holding the department repeating zone, its two global variables and the procedures
	/// that fill the zone.
	/// </summary>
	public class GWDFFEN_Departements : WDFenetre
	{
		/// <summary>
		/// Both links point at the window itself (set in the constructor); child controls reach the
		/// window and its globals through them.
		/// </summary>
		public GWDFFEN_Departements Racine;
		public GWDFFEN_Departements Parent;

		/// <summary>
		/// Created in GEN_vCreeChamp and linked to this window in GEN_vInitialiserObjet.
		/// </summary>
		public GWDZR_Departements mWD_ZR_Departements;
		#region Variables globales
		/// <summary>
		/// Search structure taken from the first window parameter, or null when none was passed;
		/// the zone's selection handler casts it to GWDCSTRecherche and writes into it.
		/// </summary>
		public WDObjet vWD_gStRecherche;
		/// <summary>
		/// Departments parsed from the server response, one GWDCSTDepartement per line, read with
		/// 1-based indexes by both fill procedures.
		/// </summary>
		public WDObjet vWD_gtabSTDepartements;
		#endregion
		
		#region Constructeur
		public GWDFFEN_Departements()
			: base()
		{
			Racine = this;
			Parent = this;
		}
		#endregion
		/// <summary>
		/// Runs on the thread started in GEN_vPCODE_Initialisation and expects gtabSTDepartements
		/// to have been created by the global declarations already.
		/// </summary>
		public void fWD_chargeDepartements()
		{
			WDObjet vWD_gsDeps = null;
			WDObjet vWD_nOccurrence = null;
			WDObjet vWD_i = null;

			// Wraps the body in a named procedure context for the duration of the using block.
			using (new ContexteExecution.GEN_AutoNotifieProcedure("ChargeDépartements", this))
			{
				vWD_gsDeps = new WDBuffer();
				// On success the result of the request is copied into the buffer; on failure the
				// buffer stays empty, an error naming the URL is shown and the window is closed.
				if (((WDObjet)APIHTTP.GEN_HTTPRequete(GWDPWP7_Immo.vWD_gsURLDepartements.GetString())).GetBool())
				{
					vWD_gsDeps.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
				}
				else
				{
					APIIHMCore.GEN_MessageBoxErreur("Le serveur distant est inaccessible.", new WDChaine("Vérifiez votre connexion internet."), GWDPWP7_Immo.vWD_gsURLDepartements);
					APIIHMCore.GEN_Ferme();
				}
				// An empty buffer, whether the request failed or the server returned nothing,
				// leads to the second error message below instead of parsing.
				if ((vWD_gsDeps.OpDiff(new WDChaine(""))))
				{
					// Each CRLF-separated line becomes one array element and each tab-separated
					// column fills the next member of GWDCSTDepartement.
					APITableau.GEN_ChaineVersTableau(vWD_gsDeps, Parent.vWD_gtabSTDepartements, "\r\n", "\t");
					// The "<Indifférent>" row, with ID 0 and an empty number, is added only when
					// at least one department was parsed; for example three lines give four rows,
					// with "<Indifférent>" first.
					if ((((WDObjet)APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTDepartements)).OpSup(0)))
					{
						APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Departements, new WDEntier(0), new WDChaine(""), new WDChaine("<Indifférent>"));
					}
					vWD_nOccurrence = new WDEntier((WDObjet)APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTDepartements));
					// The count is read once before the loop and the bounds are inclusive, so
					// indexes run from 1 to the count.
					for (vWD_i = new WDEntier(1); ((WDObjet)vWD_i).OpInfEgal(vWD_nOccurrence); ((WDObjet)vWD_i).vOpInc())
					{
						// Passes ID, number and name, in the order in which the zone declares
						// ATT_ID, ATT_Numéro and ATT_Nom, so both orders must change together.
						APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Departements, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_nID, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_sNum, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_sNom);
					}
				}
				else
				{
					APIIHMCore.GEN_MessageBoxErreur("Erreur lors de la récupération des départements.");
					APIIHMCore.GEN_Ferme();
				}
			}
		}
		/// <summary>
		/// Same row building as the second half of ChargeDépartements, but from the array already
		/// in memory and without any error handling when the array is empty: then no rows are added
		/// at all.
		/// </summary>
		public void fWD_initZR()
		{
			WDObjet vWD_nOccurrence = null;
			WDObjet vWD_i = null;

			using (new ContexteExecution.GEN_AutoNotifieProcedure("InitZR", this))
			{
				if ((((WDObjet)APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTDepartements)).OpSup(0)))
				{
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Departements, new WDEntier(0), new WDChaine(""), new WDChaine("<Indifférent>"));
				}
				vWD_nOccurrence = new WDEntier((WDObjet)APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTDepartements));
				for (vWD_i = new WDEntier(1); ((WDObjet)vWD_i).OpInfEgal(vWD_nOccurrence); ((WDObjet)vWD_i).vOpInc())
				{
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Departements, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_nID, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_sNum, ((GWDCSTDepartement)(object)Parent.vWD_gtabSTDepartements.GetSousElement(vWD_i)).mWD_sNom);
				}
			}
		}
		/// <summary>
		/// Registers the window's globals by name before the window code runs; the base call comes
		/// first so its own declarations are in place.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Départements";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int vWD_pNbParametres = 0;
			if (WD_tabParam != null)
			{
				vWD_pNbParametres = WD_tabParam.Length;
			}
			// A null or empty parameter array leaves gStRecherche null, which the selection
			// handler then casts.
			if (0 < vWD_pNbParametres)
			{
				vWD_gStRecherche = WD_tabParam[0];
			}
			else
			{
				vWD_gStRecherche = null;
			}
			GEN_AjouteVariableGlobale("gStRecherche", vWD_gStRecherche);
			// Recreated as a new array of GWDCSTDepartement each time the declarations run, so any
			// earlier content is dropped.
			vWD_gtabSTDepartements = new WDTableauSimple(1, new int[] { 0 }, 0, 36, typeof(GWDCSTDepartement), false, (ConstructorInfo)null);
			GEN_AjouteVariableGlobale("gtabSTDepartements", vWD_gtabSTDepartements);
			return new WDVoid("");
		}
		/// <summary>
		/// Does not wait for the download: it only starts ChargeDépartements on a thread, and the
		/// zone is filled later from that thread.
		/// </summary>
		protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
		{
			// The thread is identified as "ChargeDépartements" and runs the procedure named
			// "FEN_Départements.ChargeDépartements", which resolves through the names declared in
			// GEN_vDeclareProcedures.
			APIThread.GEN_ThreadExecute("ChargeDépartements", 0, ((WDObjet)new WDChaine("FEN_Départements.ChargeDépartements")).GetString());
			return new WDVoid("GEN_vPCODE_Initialisation");
		}
		/// <summary>
		/// Maps procedure names to method names by string, so renaming fWD_chargeDepartements or
		/// fWD_initZR requires changing these strings too.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("ChargeDépartements", "fWD_chargeDepartements");
			GEN_DeclareProcedure("InitZR", "fWD_initZR");
		}
		protected void _ActiveEcoute()
		{
		}
		/// <summary>
		/// Only creates the zone; its links and properties are set in GEN_vInitialiserObjet.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_ZR_Departements = new GWDZR_Departements();
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 27864505664;
			GEN_CheckSum = "1045471726";
			GEN_Nom = "FEN_Départements";
			GEN_Type = 1;
			this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			_ActiveEcoute();
			// The zone reads Racine in its own initialisation to set GEN_Fenetre, so these links
			// are assigned before it is added to the window.
			mWD_ZR_Departements.Racine = Racine;
			mWD_ZR_Departements.Parent = this;
			mWD_ZR_Departements.GEN_Parent = this;
			GEN_AjouteChamp(mWD_ZR_Departements);
		}
		#region Controle GWDZR_Departements

		/// <summary>
		/// Repeating zone listing the departments; each row is a GWDZR_Departements_ITEM and
		/// carries the attributes ATT_ID, ATT_Numéro and ATT_Nom.
		/// </summary>
		public class GWDZR_Departements : WDZoneRepetee
		{
			public GWDFFEN_Departements Racine;
			public GWDFFEN_Departements Parent;

			#region Constructeur
			public GWDZR_Departements()
				: base()
			{
			}
			#endregion
			/// <summary>
			/// Called to build each row's item, passing the zone so the item can hand its Racine to
			/// the row controls.
			/// </summary>
			protected override ItemZR GEN_vCreeItemZR()
			{
				return new GWDZR_Departements_ITEM(this);
			}
			/// <summary>
			/// Sets the zone's window, identity, layout and row attributes, then turns on its
			/// selection event.
			/// </summary>
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 28049889464;
				GEN_CheckSum = "1041689647";
				GEN_Nom = "ZR_Départements";
				GEN_Type = 30;
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(0, 0);
				// The zone is 320 wide, matching the width of the separator image in each row.
				GEN_SetTailleInitiale(320, 533);
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				// 38 pixels per row; the separator sits at y 37 with height 1, so it occupies the
				// last pixel line of each row.
				GEN_HauteurLigne = 38;
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));
				GEN_SetStyleLibelle("Segoe WP", -11.0D, 0xFF000001, false, false, false, -1, 0, 0);
				// ATT_ID is bound to no control, so the ID is kept with the row but not displayed;
				// ATT_Numéro and ATT_Nom drive the value of LIB_Numéro and LIB_Nom.
				GEN_DeclareAttribut("ATT_ID", "", WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_Numéro", "LIB_Numéro", WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_Nom", "LIB_Nom", WDObjet.EPROPRIETE.PropValeur);
				_ActiveEcoute();
			}
			/// <summary>
			/// Handles a row selection: copies the row's name and number into the search structure,
			/// asks FEN_Localisation to refresh its fields, then closes this window.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Départements";
				base.GEN_vPCODE_Selection(pcode);
				((WDObjet)((GWDCSTRecherche)(object)Parent.vWD_gStRecherche).mWD_sDepartement).SetValeur(((WDObjet)GEN_GetAttributParNom("ATT_Nom")));
				((WDObjet)((GWDCSTRecherche)(object)Parent.vWD_gStRecherche).mWD_sNumDepartement).SetValeur(((WDObjet)GEN_GetAttributParNom("ATT_Numéro")));
				// Runs after both fields are written, so the refresh sees the new department.
				GWDPWP7_Immo.ms_Project.GetGWDFFEN_Localisation().fWD_rafraichitChamps();
				APIIHMCore.GEN_Ferme();
				return new WDVoid("GEN_vPCODE_Selection");
			}
			/// <summary>
			/// Enables the selection event so that GEN_vPCODE_Selection is called when a row is
			/// chosen.
			/// </summary>
			protected void _ActiveEcoute()
			{
				this.GEN_ActiveEvenement_Selection();
			}
			#region Controle GWDZR_Departements_ITEM

			/// <summary>
			/// One row of the zone: the number, a dash, the name and a separator line.
			/// </summary>
			public class GWDZR_Departements_ITEM : ItemZR
			{
				private GWDZR_Departements Parent;
				public GWDLIB_Numero mWD_LIB_Numero = new GWDLIB_Numero();
				public GWDLIB_Nom mWD_LIB_Nom = new GWDLIB_Nom();
				public GWDLIB_SansNom1 mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
				public GWDIMG_Separateur mWD_IMG_Separateur = new GWDIMG_Separateur();
				public GWDZR_Departements_ITEM(GWDZR_Departements Parent)
					: base(Parent)
				{
					this.Parent = Parent;
				}
				/// <summary>
				/// Each child gets the window as Racine and this item as parent before being added,
				/// since the children read Racine in their own initialisation.
				/// </summary>
				protected override void GEN_vInitialiserSousObjets()
				{
					mWD_LIB_Numero.Racine = Parent.Racine;
					mWD_LIB_Numero.Parent = this;
					mWD_LIB_Numero.GEN_Parent = this;
					GEN_AjouteChamp(mWD_LIB_Numero);
					mWD_LIB_Nom.Racine = Parent.Racine;
					mWD_LIB_Nom.Parent = this;
					mWD_LIB_Nom.GEN_Parent = this;
					GEN_AjouteChamp(mWD_LIB_Nom);
					mWD_LIB_SansNom1.Racine = Parent.Racine;
					mWD_LIB_SansNom1.Parent = this;
					mWD_LIB_SansNom1.GEN_Parent = this;
					GEN_AjouteChamp(mWD_LIB_SansNom1);
					mWD_IMG_Separateur.Racine = Parent.Racine;
					mWD_IMG_Separateur.Parent = this;
					mWD_IMG_Separateur.GEN_Parent = this;
					GEN_AjouteChamp(mWD_IMG_Separateur);
				}
				#region Controle GWDLIB_Numero

				/// <summary>
				/// Label showing the department number through the ATT_Numéro attribute.
				/// </summary>
				public class GWDLIB_Numero : WDLibelle
				{
					public GWDFFEN_Departements Racine;
					public GWDZR_Departements_ITEM Parent;
					#region Constructeur
					public GWDLIB_Numero()
						: base()
					{
					}
					#endregion
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 28249414664;
						GEN_CheckSum = "1043672812";
						GEN_Nom = "LIB_Numéro";
						GEN_Type = 3;
						this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// Number at x 17 with width 28, ending at x 45; the dash starts at 55 and
						// the name at 78, leaving a 10-pixel gap each time.
						GEN_SetPositionInitiale(17, 4);
						GEN_SetTailleInitiale(28, 30);
						this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						// Initial text, replaced on each row by the ATT_Numéro value.
						this.Valeur = new WDChaine("34");
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					protected void _ActiveEcoute()
					{
					}
				}
				#endregion
				#region Controle GWDLIB_Nom

				/// <summary>
				/// Label showing the department name through the ATT_Nom attribute.
				/// </summary>
				public class GWDLIB_Nom : WDLibelle
				{
					public GWDFFEN_Departements Racine;
					public GWDZR_Departements_ITEM Parent;
					#region Constructeur
					public GWDLIB_Nom()
						: base()
					{
					}
					#endregion
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 28308509364;
						GEN_CheckSum = "1044263826";
						GEN_Nom = "LIB_Nom";
						GEN_Type = 3;
						this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// Width 213 from x 78 ends at 291, inside the 320-wide zone.
						GEN_SetPositionInitiale(78, 4);
						GEN_SetTailleInitiale(213, 30);
						this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						// Initial text, replaced on each row by the ATT_Nom value.
						this.Valeur = new WDChaine("Hérault");
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					protected void _ActiveEcoute()
					{
					}
				}
				#endregion
				#region Controle GWDLIB_SansNom1

				/// <summary>
				/// Fixed dash between number and name; no attribute is bound to it, so it keeps its
				/// value on every row.
				/// </summary>
				public class GWDLIB_SansNom1 : WDLibelle
				{
					public GWDFFEN_Departements Racine;
					public GWDZR_Departements_ITEM Parent;
					#region Constructeur
					public GWDLIB_SansNom1()
						: base()
					{
					}
					#endregion
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 28369245264;
						GEN_CheckSum = "1044871203";
						GEN_Nom = "LIB_SansNom1";
						GEN_Type = 3;
						this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						GEN_SetPositionInitiale(55, 4);
						GEN_SetTailleInitiale(13, 30);
						this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						// Stays "-" on every row, including the "<Indifférent>" row whose number
						// is empty.
						this.Valeur = new WDChaine("-");
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					protected void _ActiveEcoute()
					{
					}
				}
				#endregion
				#region Controle GWDIMG_Separateur

				/// <summary>
				/// One-pixel line across the bottom of each row.
				/// </summary>
				public class GWDIMG_Separateur : WDImage
				{
					public GWDFFEN_Departements Racine;
					public GWDZR_Departements_ITEM Parent;
					#region Constructeur
					public GWDIMG_Separateur()
						: base()
					{
					}
					#endregion
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine;
						GEN_QUID = 111146989964;
						GEN_CheckSum = "1873603678";
						GEN_Nom = "IMG_Separateur";
						GEN_Type = 30001;
						this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = true;
						// Starts 4 pixels left of the row edge at y 37, the row's last pixel line
						// given the 38-pixel row height.
						GEN_SetPositionInitiale(-4, 37);
						GEN_SetTailleInitiale(320, 1);
						this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						// Initial image taken from an absolute file path.
						GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\separateur.png");
						this.SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
						this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						_ActiveEcoute();
					}
					protected void _ActiveEcoute()
					{
					}
				}
				#endregion
			}
			#endregion
		}
		#endregion
	}
}
