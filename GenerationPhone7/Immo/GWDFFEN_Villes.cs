/*
 * Shows the towns of the department held in a search structure passed to the window, and writes
 * the chosen town back into that structure. On initialisation the window runs ChargeVilles on a
 * thread. That procedure queries gsURLVilles with the department, splits the text reply into the
 * gtabSTVilles array and adds one repeated-zone row per element, after a leading "<Indifférent>"
 * row. Selecting a row copies its name and postal code attributes into the search structure,
 * refreshes the localisation window and closes this one. The search structure, stored by the
 * global declarations, is the state that loading and selection share, so it must be set before
 * either runs.
 */
namespace GenerationPhone7
{
	using GARRIRO.Public.Core.Contexte;
	using static GARRIRO.Public.Core.Contexte.ContexteExecution;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.WL.ChampZR;
	using GARRIRO.Public.WL.HTTP;
	using GARRIRO.Public.WL.IHMCore;
	using GARRIRO.Public.WL.Tableau;
	using GARRIRO.Public.WL.VM;
	
	/// <summary>
	/// Window whose Racine and Parent both point to itself; every nested control reaches the window
	/// through a Racine value that is handed down as controls are initialised.
	/// </summary>
	public class GWDFFEN_Villes : WDFenetre
	{
		#region Déclarations
		
		public GWDFFEN_Villes Racine ;
		public GWDFFEN_Villes Parent ;
		
		
		/// <summary>
		/// Repeated zone holding the town rows; the window sets its Racine and Parent before adding
		/// it as a field, and each row reads Racine from it.
		/// </summary>
		public class GWDZR_Villes : GARRIRO.Public.IHM.ChampZR.WDZoneRepetee
		{
			public GWDFFEN_Villes Racine ;
			public GWDFFEN_Villes Parent ;
			
			/// <summary>
			/// One row of the zone. Each instance builds its own four controls through field
			/// initialisers, so every row has separate label and image objects.
			/// </summary>
			public class GWDZR_Villes_ITEM : GARRIRO.Public.IHM.ChampZR.ItemZR
			{
				/// <summary>
				/// Zone that owns this row, given to the constructor; GEN_vInitialiserSousObjets
				/// reads Racine from it, so it must be set before the sub-objects are initialised.
				/// </summary>
				private GWDFFEN_Villes.GWDZR_Villes Parent ;
				
				/// <summary>
				/// Label showing the row's postal code; the zone's ATT_CodePostal attribute is
				/// bound to its value through the control name LIB_Numéro.
				/// </summary>
				public class GWDLIB_Numero : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
				{
					public GWDFFEN_Villes Racine ;
					public GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM Parent ;
					
					public GWDLIB_Numero()
					{
					}
					
					protected override void GEN_vInitialiserObjet()
					{
						// Racine is only valid here once the row's GEN_vInitialiserSousObjets has
						// copied it in.
						GEN_Fenetre = Racine ;
						GEN_QUID = 3195119564L;
						GEN_CheckSum = ("793362061");
						GEN_Nom = ("LIB_Numéro");
						GEN_Type = 3;
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = (true);
						GEN_SetPositionInitiale(17, 4);
						GEN_SetTailleInitiale(68, 30);
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						// Sample text only; rows added by ChargeVilles supply the real postal code
						// through ATT_CodePostal.
						Valeur = new WDChaine("34000");
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					
					protected void _ActiveEcoute()
					{
					}
				}
				public GWDLIB_Numero mWD_LIB_Numero = new GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM.GWDLIB_Numero() ;
				/// <summary>
				/// Label for the town name, bound to the ATT_Nom attribute through its control name
				/// LIB_Nom.
				/// </summary>
				public class GWDLIB_Nom : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
				{
					public GWDFFEN_Villes Racine ;
					public GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM Parent ;
					
					public GWDLIB_Nom()
					{
					}
					
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine ;
						GEN_QUID = 3201673164L;
						GEN_CheckSum = ("793427597");
						GEN_Nom = ("LIB_Nom");
						GEN_Type = 3;
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = (true);
						// At x 110 with width 188 it spans 110 to 298. It sits right of the dash
						// label at 90 to 103 and the postal code at 17 to 85.
						GEN_SetPositionInitiale(110, 4);
						GEN_SetTailleInitiale(188, 30);
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
						// Sample text only; each row's name comes from ATT_Nom.
						Valeur = new WDChaine("Montpellier");
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					
					protected void _ActiveEcoute()
					{
					}
				}
				public GWDLIB_Nom mWD_LIB_Nom = new GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM.GWDLIB_Nom() ;
				/// <summary>
				/// Fixed dash label between the postal code and the name. No attribute is bound to
				/// it, so every row shows the same text.
				/// </summary>
				public class GWDLIB_SansNom1 : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
				{
					public GWDFFEN_Villes Racine ;
					public GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM Parent ;
					
					public GWDLIB_SansNom1()
					{
					}
					
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine ;
						GEN_QUID = 3208226764L;
						GEN_CheckSum = ("793493133");
						GEN_Nom = ("LIB_SansNom1");
						GEN_Type = 3;
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = (true);
						GEN_SetPositionInitiale(90, 4);
						GEN_SetTailleInitiale(13, 30);
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						Valeur = new WDChaine("-");
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
						_ActiveEcoute();
					}
					
					protected void _ActiveEcoute()
					{
					}
				}
				public GWDLIB_SansNom1 mWD_LIB_SansNom1 = new GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM.GWDLIB_SansNom1() ;
				/// <summary>
				/// Image drawn as a thin separator under each row.
				/// </summary>
				public class GWDIMG_Separateur : GARRIRO.Public.IHM.ChampImage.WDImage
				{
					public GWDFFEN_Villes Racine ;
					public GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM Parent ;
					
					public GWDIMG_Separateur()
					{
					}
					
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Fenetre = Racine ;
						GEN_QUID = 111430403164L;
						GEN_CheckSum = ("1876437826");
						GEN_Nom = ("IMG_Separateur");
						GEN_Type = 30001;
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
						GEN_EtatInitial = 0;
						GEN_VisibleInitial = (true);
						// At y 37 with height 1 it fills the last pixel line of a 38-pixel row.
						// With x -4 and width 320 it starts slightly past the left edge.
						GEN_SetPositionInitiale(-4, 37);
						GEN_SetTailleInitiale(320, 1);
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
						GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
						GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\separateur.png");
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
						SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
						_ActiveEcoute();
					}
					
					protected void _ActiveEcoute()
					{
					}
				}
				public GWDIMG_Separateur mWD_IMG_Separateur = new GWDFFEN_Villes.GWDZR_Villes.GWDZR_Villes_ITEM.GWDIMG_Separateur() ;
				public GWDZR_Villes_ITEM(GWDFFEN_Villes.GWDZR_Villes Parent) : base(Parent)
				{
					this.Parent = Parent ;
				}
				/// <summary>
				/// Gives each control the window as Racine and this row as Parent and GEN_Parent,
				/// then registers it; the registration order matches the altitudes 1 to 4 set in
				/// the controls.
				/// </summary>
				protected override void GEN_vInitialiserSousObjets()
				{
					mWD_LIB_Numero.Racine = Parent.Racine ;
					mWD_LIB_Numero.Parent = this ;
					mWD_LIB_Numero.GEN_Parent = this ;
					GEN_AjouteChamp(mWD_LIB_Numero);
					
					mWD_LIB_Nom.Racine = Parent.Racine ;
					mWD_LIB_Nom.Parent = this ;
					mWD_LIB_Nom.GEN_Parent = this ;
					GEN_AjouteChamp(mWD_LIB_Nom);
					
					mWD_LIB_SansNom1.Racine = Parent.Racine ;
					mWD_LIB_SansNom1.Parent = this ;
					mWD_LIB_SansNom1.GEN_Parent = this ;
					GEN_AjouteChamp(mWD_LIB_SansNom1);
					
					mWD_IMG_Separateur.Racine = Parent.Racine ;
					mWD_IMG_Separateur.Parent = this ;
					mWD_IMG_Separateur.GEN_Parent = this ;
					GEN_AjouteChamp(mWD_IMG_Separateur);
					
				} 
			}
			
			public GWDZR_Villes() :base()
			{
			}
			
			/// <summary>
			/// Called by the zone to build each row; passing this lets the new row read Racine from
			/// the zone.
			/// </summary>
			protected override GARRIRO.Public.IHM.ChampZR.ItemZR GEN_vCreeItemZR()
			{
				return new GWDZR_Villes_ITEM(this);
			} 
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine ;
				GEN_QUID = 3168905164L;
				GEN_CheckSum = ("793112229");
				GEN_Nom = ("ZR_Villes");
				GEN_Type = 30;
				SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = (true);
				GEN_SetPositionInitiale(0, 0);
				GEN_SetTailleInitiale(320, 533);
				SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
				GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				// A row height of 38 matches the separator placed at y 37 inside each row.
				GEN_HauteurLigne = 38;
				SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));
				GEN_SetStyleLibelle("Segoe WP", -11.0, 4278190081u, false, false, false, -1, (0 << 0), 0);
				// Attributes are declared in the order ID, postal code, name, the same order as
				// the values passed to GEN_ZoneRepeteeAjouteLigne in ChargeVilles. ATT_ID has no
				// control name, so the identifier stays in the row without being displayed.
				GEN_DeclareAttribut("ATT_ID", "", GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_CodePostal", "LIB_Numéro", GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_Nom", "LIB_Nom", GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur);
				_ActiveEcoute();
			} 
			/// <summary>
			/// Runs when a row is selected, after the base handler. It reads ATT_Nom and
			/// ATT_CodePostal of the selected row and writes them into sVille and sCodePostal of
			/// the search structure. Picking the leading row therefore stores "&lt;Indifférent&gt;"
			/// as the town and an empty postal code.
			/// </summary>
			protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Selection(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Villes";
				base.GEN_vPCODE_Selection(pcode);
				((GWDCSTRecherche) Parent.vWD_gStRecherche).mWD_sVille.SetValeur(GEN_GetAttributParNom("ATT_Nom"));
				((GWDCSTRecherche) Parent.vWD_gStRecherche).mWD_sCodePostal.SetValeur(GEN_GetAttributParNom("ATT_CodePostal"));
				// The localisation window is refreshed before this one closes so that it picks up
				// the values just written into the shared structure.
				GWDPWP7_Immo.ms_Project.GetGWDFFEN_Localisation().fWD_rafraichitChamps();
				APIIHMCore.GEN_Ferme();
				return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Selection");
			}
			
			protected void _ActiveEcoute()
			{
				// Turns on the selection event that leads to GEN_vPCODE_Selection.
				GEN_ActiveEvenement_Selection();
			} 
		}
		/// <summary>
		/// Created in GEN_vCreeChamp and wired to the window in GEN_vInitialiserObjet.
		/// </summary>
		public GWDZR_Villes mWD_ZR_Villes ;
		/// <summary>
		/// Search structure received as the first window parameter; ChargeVilles and the row
		/// selection both cast it to GWDCSTRecherche.
		/// </summary>
		public WDObjet vWD_gStRecherche = null;
		/// <summary>
		/// Array of GWDCSTVille, created empty by the global declarations and filled by
		/// ChargeVilles from the server reply.
		/// </summary>
		public WDObjet vWD_gtabSTVilles ;
		
		#endregion
		
		public GWDFFEN_Villes()
		{
			Racine = this ;
			Parent = this ;
		}
		
		/// <summary>
		/// Loads the towns of the department set in the search structure; with an empty department
		/// the window just closes. Otherwise a successful request copies the HTTP reply into a
		/// buffer. A non-empty buffer is split into gtabSTVilles and each element becomes a row. An
		/// empty buffer shows an error and closes the window.
		/// </summary>
		public void fWD_chargeVilles()
		{
			using (new GEN_AutoNotifieProcedure("ChargeVilles", this))
			{
				WDObjet vLO_sRes = null;
				WDObjet vLO_i = null;
				WDObjet vLO_j = null;
				
				vLO_sRes = new WDBuffer();
				if (((GWDCSTRecherche) Parent.vWD_gStRecherche).mWD_sDepartement.OpDiff(""))
				{
					// For a department of 34 the request URL is gsURLVilles followed by ?dpt=34.
					if (((WDObjet) APIHTTP.GEN_HTTPRequete(GWDPWP7_Immo.vWD_gsURLVilles.OpPlus("?dpt=").OpPlus(((GWDCSTRecherche) Parent.vWD_gStRecherche).mWD_sDepartement).GetString(), null, null, null, null, null, null)).GetBool())
					{
						vLO_sRes.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
					}
					else
					{
						APIIHMCore.GEN_MessageBoxErreur("Le serveur distant est inaccessible.",
						new WDChaine("Vérifiez votre connexion internet."));
						APIIHMCore.GEN_Ferme();
					}
					if (vLO_sRes.OpDiff(""))
					{
						// Each CR LF line of the reply becomes one GWDCSTVille element, with its
						// tab-separated values filling that element.
						APITableau.GEN_ChaineVersTableau(vLO_sRes, Parent.vWD_gtabSTVilles, "\r\n", "\t");
						// The "<Indifférent>" row, with ID 0 and an empty postal code, goes first,
						// and only when at least one town was parsed. For three parsed towns the
						// zone ends with four rows.
						if (APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTVilles).OpSup(0))
						{
							APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Villes, new WDEntier(0), new WDChaine(""), new WDChaine("<Indifférent>"));
						}
						vLO_i = new WDEntier(APITableau.GEN_TableauOccurrence(Parent.vWD_gtabSTVilles));
						vLO_j = new WDEntier(1);
						// Array elements are read with indexes 1 to the count inclusive, so j
						// starts at 1 and the loop ends after index i.
						while (vLO_j.OpInfEgal(vLO_i))
						{
							// Arguments follow the attribute order ID, postal code, name.
							APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Villes, ((GWDCSTVille) Parent.vWD_gtabSTVilles.GetSousElement(vLO_j)).mWD_nID, ((GWDCSTVille) Parent.vWD_gtabSTVilles.GetSousElement(vLO_j)).mWD_sCodePostal, ((GWDCSTVille) Parent.vWD_gtabSTVilles.GetSousElement(vLO_j)).mWD_sNom);
							vLO_j.vOpInc();
						}
					}
					else
					{
						APIIHMCore.GEN_MessageBoxErreur("Erreur lors de la récupération des villes.");
						APIIHMCore.GEN_Ferme();
					}
				}
				else
				{
					// No department is set, so there is nothing to load.
					APIIHMCore.GEN_Ferme();
				}
			}
		} 
		
		#region Variables globales
		/// <summary>
		/// Stores the first window parameter as gStRecherche, or null when the window opens without
		/// parameters. Both it and a new empty gtabSTVilles are then registered under their global
		/// names.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Villes";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int WD_iNb = 0;
			if (WD_tabParam != null)
			{
				WD_iNb = WD_tabParam.Length;
			}
			
			if (WD_iNb > 0)
			{
				vWD_gStRecherche = WD_tabParam[0] ;
			}
			else
			{
				vWD_gStRecherche = null ;
			}
			base.GEN_AjouteVariableGlobale("gStRecherche", vWD_gStRecherche);
			// One dimension, initial size 0, with GWDCSTVille as the element type.
			vWD_gtabSTVilles = new GARRIRO.Public.TypeComplexe.Tableau.WDTableauSimple(1, new int[] {0}, 0, (36), typeof(GWDCSTVille), false, null);
			GEN_AjouteVariableGlobale("gtabSTVilles", vWD_gtabSTVilles);
			
			return new GARRIRO.Public.Core.Types.WDVoid("");
		}
		#endregion
		
		#region Procédures Messages
		
		/// <summary>
		/// Starts ChargeVilles on a thread named ChargeVilles rather than inline. The procedure is
		/// found by the name FEN_Villes.ChargeVilles, which GEN_vDeclareProcedures maps to
		/// fWD_chargeVilles.
		/// </summary>
		protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
		{
			APIThread.GEN_ThreadExecute("ChargeVilles", 0, ((WDObjet) new WDChaine("FEN_Villes.ChargeVilles")).GetString());
	        return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Initialisation");
		} 
		#endregion
		
		protected override void GEN_vDeclareProcedures()
		{
			// Keep this name in step with the thread call in GEN_vPCODE_Initialisation and with
			// the name given to GEN_AutoNotifieProcedure.
			GEN_DeclareProcedure("ChargeVilles", "fWD_chargeVilles");
		} 
		
		protected void _ActiveEcoute()
		{
		}
		
		protected override void GEN_vCreeChamp()
		{
			// The zone object must exist before GEN_vInitialiserObjet, which sets its Racine and
			// Parent.
			mWD_ZR_Villes = new GWDFFEN_Villes.GWDZR_Villes() ;
		} 
		/// <summary>
		/// Sets the window properties, then gives the zone the window as Racine and Parent before
		/// registering it. Through the zone, each row can then reach the window.
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 3162351564L;
			GEN_CheckSum = ("798683022");
			GEN_Nom = ("FEN_Villes");
			GEN_Type = 1;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			_ActiveEcoute();
			mWD_ZR_Villes.Racine = Racine ;
			mWD_ZR_Villes.Parent = this ;
			mWD_ZR_Villes.GEN_Parent = this ;
			GEN_AjouteChamp(mWD_ZR_Villes);
		} 
	}
}
