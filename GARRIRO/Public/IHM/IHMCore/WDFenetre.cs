/*
 * Holds the runtime model of a screen: its fields keyed by name, global variables, optional main
 * menu, declared procedures, a UI-property dictionary, a returned value and a total size, which
 * generated subclasses fill through the GEN_ methods. Construction sets up the field and property
 * dictionaries, and _vInitialiserObjet then has the subclass create its fields before its own
 * initialisation runs. _vDoExecute routes each PCode type to an overridable hook, setting
 * FenInitialisee on init and clearing it on close. ExecuteInitialisationChampsEtFenetre
 * initialises the menu, then the fields, then the screen, and the visitor walk and serialisation
 * go through the same field dictionary.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.MSG;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Constantes.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;

namespace GARRIRO.Public.IHM.IHMCore
{
	#region WDFenetre
	public abstract class WDFenetre : WDElementIHM, IWDFenetre
	{
		#region Code généré

		/// <summary>
		/// UI properties served directly by this screen; GetPropriete and SetPropriete only handle
		/// keys already present here (PropCouleurFond from construction) and send every other key
		/// to the base class.
		/// </summary>
		private ObservableDictionary<WDObjet.EPROPRIETE, WDObjet> m_DicoProprieteUI;
		/// <summary>
		/// Fields keyed by GEN_Nom; AjouteChamp uses Add, so a second field with the same name
		/// throws, and the iteration order drives the visit, init and anchoring loops.
		/// </summary>
		private Dictionary<string, WDChamp> m_ChampsWD;
		/// <summary>
		/// Null until GEN_AjouteMenuPrincipal is called; every reader in this class checks for null
		/// first.
		/// </summary>
		private IWDMenuPrincipal m_WDMenuPrincipal;
		/// <summary>
		/// Set only by GEN_SetModeOuverture; it stays false if no mode, or an unlisted mode, is
		/// ever given.
		/// </summary>
		private bool m_bAfficheBarreSysteme;
		/// <summary>
		/// Stays null until the first visit that asks for procedures; that visit creates it and
		/// then calls GEN_vDeclareProcedures to fill it.
		/// </summary>
		private Dictionary<string, string> m_Procedures;

		internal enum EOrientationFenetre
		{
			Variable	= 0,
			Fixe	= 1
			,
			ForcePortrait,
			ForcePaysage
		}

		protected abstract void GEN_vCreeChamp();

		/// <summary>
		/// Platform page for this screen; Valeur and OnModificationChamp dereference it without a
		/// check, while _vFocus and UIElementsAffiches accept null.
		/// </summary>
		internal UIFenetre UIFenetre { get; set; }

		/// <summary>
		/// Liste des événements activés sur cette fenêtre.
		/// </summary>
		private List<FAMILLEEVENT> m_ListeEvenementsActifs = new List<FAMILLEEVENT>();

		/// <summary>
		/// Exposed as PropValeurRenvoyee; starts as WDVoid.Instance rather than null.
		/// </summary>
		private WDObjet m_ValeurRenvoyee = WDVoid.Instance;

		/// <summary>
		/// Pas de position/taille à -1 sur une fenêtre.
		/// </summary>
		/// 

		private UtilIHMCore.stPosTaille m_stPosTailleTotale =
				new UtilIHMCore.stPosTaille()
				{
					X = 0,
					Y = 0,
					Largeur = ConstantesCore.nLARGEUR_ECRAN_PORTRAIT,
					Hauteur = ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT
				};

		/// <summary>
		/// Filled by GEN_AjouteVariableGlobale and read by GetVariableGlobale and the visitor walk;
		/// _vSerialise does not write it.
		/// </summary>
		private Dictionary<string, WDObjet> m_VariablesGlobales = new Dictionary<string, WDObjet>();

		/**
		 * Constructeur
		 */
		public WDFenetre()
		{
			__ConstruitObjet();
		}

		private void __ConstruitObjet()
		{
			// Reset here so an object rebuilt by __ConstruitObjet, including during
			// deserialisation, starts as not initialised.
			FenInitialisee = false;
			GEN_Fenetre = this;
			m_ChampsWD = new Dictionary<string, WDChamp>();
			m_DicoProprieteUI = new ObservableDictionary<WDObjet.EPROPRIETE, WDObjet>();

			// Must follow the dictionary creation above, because it adds the PropCouleurFond entry
			// to that dictionary.
			__InitPropriete();
		}

		public override WDObjet Valeur
		{
			// Reads the page title, so this getter needs UIFenetre to be set.
			get { return new WDChaine(UIFenetre.Title); }
			set { UIFenetre.Title = value.GetString(); }
		}

		public override string GetNomType()
		{
			return GARRIRO.MSG.IHMCore.IDS_TYP_FENETRE;
		}

		public override void Release()
		{
			// The project is notified first, then every field is released, then the base class
			// releases itself.
			WDProjet.Instance.NotifieDestructionFenetre(this);

			foreach (WDChamp Champ in ListeChamps)
			{
				Champ.Release();
			}

			base.Release();
		}

		#endregion

		public ObservableDictionary<WDObjet.EPROPRIETE, WDObjet> DicoProprieteUI
		{
			get { return m_DicoProprieteUI; }
		}

		private void __InitPropriete()
		{
			m_DicoProprieteUI.Add(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique));
		}

		/// <summary>
		/// PropCouleur is an alias of PropCouleurFond; only keys already present in the UI
		/// dictionary are served from it, all others fall back to the base class.
		/// </summary>
		public override WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
		{
			WDObjet ObjResult;
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropCouleur:
					return GetPropriete(WDObjet.EPROPRIETE.PropCouleurFond);
				case WDObjet.EPROPRIETE.PropValeurRenvoyee:
					return m_ValeurRenvoyee;
				default:
					// Example: PropCouleurFond is in the dictionary from construction, so it is
					// served here; a key never added falls through to the base class.
					if (m_DicoProprieteUI.TryGetValue(eProp, out ObjResult))
						return ObjResult;
					else
						return base.GetPropriete(eProp);
			}
		}

		public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropCouleur:
					SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, newValue);
					break;
				case WDObjet.EPROPRIETE.PropValeurRenvoyee:
					// A clone is stored, so later changes to the caller's object do not alter the
					// returned value.
					ValeurRenvoyee = newValue.Clone();
					break;
				default:
					// Only existing keys are replaced and none are added, so the dictionary keeps
					// the key set built by __InitPropriete.
					if (m_DicoProprieteUI.ContainsKey(eProp))
						m_DicoProprieteUI[eProp] = newValue.Clone();
					else
						base.SetPropriete(eProp, newValue);
					break;
			}
		}

		protected override void _vInitialiserObjet()
		{
			// The fields must exist before the generated initialisation runs.
			GEN_vCreeChamp();

			GEN_vInitialiserObjet();
		}

		/// <summary>
		/// The visitor sees the screen first; SousElement walks its variables, fields, main menu
		/// and procedures in that order, and any Abandon ends the walk at once.
		/// </summary>
		protected override eResultatVisite GEN_vVisite(IVisiteur visiteur)
		{
			eResultatVisite eResultat;
			string sKey;
			string sValue;
			WDObjet Objet;

			eResultat = visiteur.VisiteFenetre(this);

			if (eResultat == eResultatVisite.SousElement)
			{
				if (visiteur.bVisiteVariables())
				{
					// Each visit result overwrites eResultat; only Abandon stops the walk, and any
					// other result lets it continue.
					foreach (KeyValuePair<string, WDObjet> kvp in m_VariablesGlobales)
					{
						sKey = kvp.Key;
						Objet = kvp.Value;

						eResultat = visiteur.VisiteVariableGlobale(sKey, Objet);
						if (eResultat == eResultatVisite.Abandon)
							return eResultat;
					}
				}

				if (visiteur.bVisiteChamps())
				{
					foreach (KeyValuePair<string, WDChamp> kvp in m_ChampsWD)
					{
						WDChamp valeur = kvp.Value;
						// Each field runs its own Visite, so the visitor can descend into that
						// field's sub-elements.
						eResultat = valeur.Visite(visiteur);
						if (eResultat == eResultatVisite.Abandon)
							return eResultat;
					}
				}

				// Menu principal
				if (visiteur.bVisiteMenus())
				{
					if (null != m_WDMenuPrincipal)
					{
						eResultat = m_WDMenuPrincipal.Visite(visiteur);
						if (eResultat == eResultatVisite.Abandon)
							return eResultat;
					}
				}

				if (visiteur.bVisiteProcedures())
				{
					// The procedure table is built on the first walk that asks for procedures and
					// is reused by later walks.
					if (null == m_Procedures)
					{
						m_Procedures = new Dictionary<string, string>();
						GEN_vDeclareProcedures();
					}

					foreach (KeyValuePair<string, string> mp in m_Procedures)
					{
						sKey = mp.Key;
						sValue = mp.Value;

						eResultat = visiteur.VisiteProcedure(sKey, sValue, this.GetType(), this);
						if (eResultat == eResultatVisite.Abandon)
							return eResultatVisite.Abandon;
					}
				}

				// A completed walk reports Termine, not SousElement, so the caller learns the
				// screen's parts were all visited.
				return eResultatVisite.Termine;
			}

			// Parent skips this screen's parts and hands the same visitor to the project instead.
			if (eResultat == eResultatVisite.Parent)
			{
				return WDProjet.Instance.Visite(visiteur);
			}

			// Termine, Abandon or any other result of VisiteFenetre is returned as is, and the
			// screen's parts are not visited.
			return eResultat;
		}

		/// <summary>
		/// Retourne la liste des événements actifs sur cette fenêtre.
		/// </summary>
		public List<FAMILLEEVENT> ListeEvenementsActifs
		{
			get { return m_ListeEvenementsActifs; }
		}

		public void GEN_ActiveEvenement_PositionTaille()
		{
			// The activation methods append without checking, so calling one twice lists its
			// family twice.
			m_ListeEvenementsActifs.Add(FAMILLEEVENT.EvtPositionTaille);
		}

		public void GEN_ActiveEvenement_Focus()
		{
			m_ListeEvenementsActifs.Add(FAMILLEEVENT.EvtFocus);
		}

		public void GEN_ActiveEvenement_Modification()
		{
			m_ListeEvenementsActifs.Add(FAMILLEEVENT.EvtModification);
		}

		public void GEN_ActiveEvenement_Souris()
		{
			m_ListeEvenementsActifs.Add(FAMILLEEVENT.EvtSouris);
		}

		/**
		 * Fenetre initialisée (ou sur le point de l'être).
		 */
		public bool FenInitialisee { get; private set;  }

		protected sealed override WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] args)
		{
			switch (PCode.Type)
			{
				case TypePCODE.TRT_INIT:
					WDObjet ObjInit = GEN_vPCODE_Initialisation(PCode);
					// The flag is set only after the init hook returns; if the hook throws, the
					// flag keeps its previous value.
					FenInitialisee = true;
					return ObjInit;

				case TypePCODE.TRT_FERMETURE:
					WDObjet ObjRes = GEN_vPCODE_Fermeture(PCode);
					// The flag is cleared only after the close hook has run, so the hook still
					// sees the screen as initialised.
					FenInitialisee = false;
					return ObjRes;

				case TypePCODE.TRT_PRISE_FOCUS:
					return GEN_vPCODE_PriseFocus(PCode);

				case TypePCODE.TRT_PERTE_FOCUS:
					return GEN_vPCODE_PerteFocus(PCode);

				case TypePCODE.TRT_REDIMENSIONNEMENT:
					return GEN_vPCODE_Redimensionnement(PCode);

				case TypePCODE.TRT_SURVOL_SOURIS:
					return GEN_vPCODE_SurvolSouris(PCode);

				case TypePCODE.TRT_BOUTON_GAUCHE_ENFONCE:
					return GEN_vPCODE_BoutonGaucheEnfonce(PCode);

				case TypePCODE.TRT_BOUTON_GAUCHE_RELACHE:
					return GEN_vPCODE_BoutonGaucheRelache(PCode);

				case TypePCODE.TRT_MODIFICATION:
					return GEN_vPCODE_Modification(PCode);

				case TypePCODE.TRT_DECLARATION_GLOBALE:
					// This is the only case that forwards args, which vInitialise supplies.
					return GEN_vPCODE_DeclarationGlobales(PCode, args);

				default:
					return base._vDoExecute(PCode, args);
			}
		}

		/**
		* Initialise les champs de la fenêtre
		**/
		public WDObjet ExecuteInitialisationChampsEtFenetre()
		{
			// Order: main menu init first, then each field in dictionary order, then the screen's
			// own TRT_INIT last.
			if (null != m_WDMenuPrincipal)
				m_WDMenuPrincipal.ExecuteTraitementMenu(TypePCODE.TRT_INIT);

			foreach (KeyValuePair<string, WDChamp> entry in m_ChampsWD)
			{
				WDChamp basWDChamp = entry.Value;
				basWDChamp.Execute(TypePCODE.TRT_INIT);
			}

			WDObjet ObjRes = Execute(TypePCODE.TRT_INIT);
			return ObjRes;
		}

		/// <summary>
		/// Notifie la fenêtre de la modification d'un champ pour la mise à jour des 
		/// </summary>
		/// <param name="champ"></param>
		public void OnModificationChamp(IWDElementIHM champ)
		{
			// The cast requires the argument to be a WDElementIHM, and UIFenetre must be set.
			UIFenetre.OnModificationChamp((WDElementIHM)champ);
		}

		protected virtual WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours PCode, WDObjet[] args) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_Fermeture(PCodeEnCours PCode) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_PriseFocus(PCodeEnCours PCode) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_PerteFocus(PCodeEnCours PCode) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_Redimensionnement(PCodeEnCours PCode) { return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_BoutonGaucheEnfonce(PCodeEnCours PCode){ return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_BoutonGaucheRelache(PCodeEnCours PCode){ return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_SurvolSouris(PCodeEnCours PCode){ return WDVoid.Instance; }

		protected virtual WDObjet GEN_vPCODE_Modification(PCodeEnCours PCode){ return WDVoid.Instance; }

		public UInt64 Identifiant
		{
			// Combines the base GEN_QUID with the hash code by XOR; a negative hash is
			// sign-extended, so a hash of -1 becomes 0xFFFFFFFFFFFFFFFF and flips every bit of
			// GEN_QUID.
			get { return base.GEN_QUID ^ (UInt64)this.GetHashCode(); }
		}

		public void InitialiserObjetFenetre()
		{
			InitialiserObjet();
		}

		public virtual void vInitialise(params WDObjet[] args)
		{
			Execute(TypePCODE.TRT_DECLARATION_GLOBALE, args);
		}

		protected override void _vFocus()
		{
			if (null != UIFenetre)
			{
				// Focus is moved through SmartDispatch.s_DansThreadUI, while the focus manager is
				// updated directly here; both steps are skipped when UIFenetre is null.
				SmartDispatch.s_DansThreadUI(() => UIFenetre.Focus());
				FocusManager.Instance.ElementFocus = this;
			}
		}

		public WDObjet ValeurRenvoyee
		{
			get { return m_ValeurRenvoyee; }
			set { m_ValeurRenvoyee = value; }
		}

		protected void GEN_SetTailleTotale(int nLargeur, int nHauteur)
		{
			// Sizes pass through DPI.s_d2DPIExec before being stored, replacing the portrait
			// screen constants set at declaration.
			m_stPosTailleTotale.Largeur = DPI.s_d2DPIExec(nLargeur);
			m_stPosTailleTotale.Hauteur = DPI.s_d2DPIExec(nHauteur);
		}

		internal void GetTailleTotale(out double dOutLargeur, out double dOutHauteur)
		{
			// Falls back to the portrait screen constants when a dimension has no value; the
			// initialiser and GEN_SetTailleTotale both always set one.
			dOutLargeur = (m_stPosTailleTotale.Largeur.HasValue ? m_stPosTailleTotale.Largeur.Value : ConstantesCore.nLARGEUR_ECRAN_PORTRAIT);
			dOutHauteur = (m_stPosTailleTotale.Hauteur.HasValue ? m_stPosTailleTotale.Hauteur.Value : ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT);
		}

		public System.Windows.Controls.UIElementCollection UIElementsAffiches
		{
			get
			{
				if (UIFenetre != null)
					return UIFenetre.UIElementsAffiches;
				else
					return null;
			}
		}

		public ICollection<WDChamp> ListeChamps
		{
			// A live view of the dictionary's values; adding a field while enumerating it throws.
			get { return m_ChampsWD.Values; }
		}

		public void AjouteChamp(WDChamp Champ)
		{
			// The field is initialised before it is inserted, so a duplicate name throws only
			// after that initialisation has already run.
			Champ.InitialiserObjet();
			m_ChampsWD.Add(Champ.GEN_Nom, Champ);
		}

		protected void GEN_AjouteChamp(WDChamp Champ)
		{
			AjouteChamp(Champ);
		}

		public IWDMenuPrincipal MenuPrincipal
		{
			get { return m_WDMenuPrincipal; }
		}

		public void GEN_AjouteMenuPrincipal(IWDMenuPrincipal wdMenu)
		{
			// The menu is initialised before it is stored, and a later call replaces the stored
			// menu.
			wdMenu.InitialiserMenu();
			m_WDMenuPrincipal = wdMenu;
		}

		public bool AfficheBarreSysteme
		{
			get { return m_bAfficheBarreSysteme; }
		}

		public void GEN_SetModeOuverture(int nModeOuverture)
		{
			// Modes 0, 1, 2 and 4 show the system bar, mode 3 hides it, and any other value leaves
			// the previous setting unchanged.
			switch (nModeOuverture)
			{
				default:
					break;
				case 0:
					m_bAfficheBarreSysteme = true;
					break;
				case 1:
					m_bAfficheBarreSysteme = true;
					break;
				case 2:
					m_bAfficheBarreSysteme = true;
					break;
				case 3: 
					m_bAfficheBarreSysteme = false;
					break;
				case 4:
					m_bAfficheBarreSysteme = true;
					break;
			}
		}

		public int GEN_OrientationSupportee { get; protected set; }

		public bool GEN_AscenseursAuto { get; protected set; }


		protected void GEN_AjouteVariableGlobale(string sNom, WDObjet Variable)
		{
			m_VariablesGlobales.Add(sNom, Variable);
		}

		public WDObjet GetVariableGlobale(string sNom)
		{
			WDObjet Res = null;
			// An unknown name raises a fatal error that carries the name and the screen's
			// NomLogique.
			if (m_VariablesGlobales.TryGetValue(sNom, out Res))
				return Res;
			else
				Erreur.ThrowFatal(ErreurIHMCore.VARIABLE_GLOBALE_FENETRE_INEXISTANTE, sNom, NomLogique);

			return null;
		}

		protected void GEN_DeclareProcedure(string sNomLogique, string sNomGenere)
		{
			// m_Procedures is created only by the procedure visit walk, so this must be called
			// from within GEN_vDeclareProcedures.
			m_Procedures.Add(sNomLogique, sNomGenere);
		}

		protected virtual void GEN_vDeclareProcedures() { }

		#region serialisation

		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);
			// Only the fields dictionary is queued after the base data; variables, menu and
			// procedures are not written.
			file.Enqueue(m_ChampsWD);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			// En déserialisation, on ne reconstruit pas les variables globales, mais les champs oui !
			__ConstruitObjet();

			// The dequeue order mirrors _vSerialise (base data, then fields), and the dequeued
			// fields replace the empty dictionary that __ConstruitObjet just made.
			base._vDeserialise(file);
			m_ChampsWD = (Dictionary<string, WDChamp>)file.Dequeue();
		}

        public override void vAppliqueAncrage(double dOffsetX, double dOffsetY)
        {
			// Anchoring only forwards the offsets to every field; the screen itself is not moved.
			foreach (WDChamp champ in ListeChamps)
			{
				 champ.vAppliqueAncrage(dOffsetX, dOffsetY);
			}
		}
		#endregion
	}
	#endregion
}
