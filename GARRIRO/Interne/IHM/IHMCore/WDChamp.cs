/*
 * WDChamp is the base of every field. It pairs the element with a UIChampBase in UIControl and
 * routes property reads and writes, events, focus and anchoring to that control. Generated code
 * records the initial position, size, value, state and visibility through the GEN_ members, and
 * _vPostInitialiserObjet pushes them to the control once the object is initialised. _vDoExecute
 * sends the supported PCode types to virtual hooks. _vSerialise and _vDeserialise save and restore
 * the initial state in a fixed order.
 */
using System;
using System.Collections.Generic;

using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;

namespace GARRIRO.Interne.IHM.IHMCore
{
    public abstract class WDChamp : WDElementIHM, IWDChamp
    {
		/// <summary>
		/// The coordinates here are read with ?? -1 in GetPropriete, so a value the generated code
		/// never set reads back as -1.
		/// </summary>
		protected UtilIHMCore.stPosTaille m_stPosTailleInitiale;

		/// <summary>
		/// Constructeur de l'objet WDChamp
		/// </summary>
		public WDChamp()
		{
			// These defaults hold until generated code sets other values: a field starts visible
			// and active.
			GEN_VisibleInitial = true;
			GEN_EtatInitial = (int)ChampEtat.Actif;
		}

		public override void Release()
		{
			// The control is released before the base element.
			UIControl.vRelease();
			base.Release();
		}

		public UIChampBase UIControl { get; protected set; }

		/// <summary>
		/// Valeur du champ
		/// </summary>
		public override WDObjet Valeur
		{
			get
			{
				return GetPropriete(WDObjet.EPROPRIETE.PropValeur);
			}
			set
			{
				SetPropriete(WDObjet.EPROPRIETE.PropValeur, value);
			}
		}

		public WDObjet GEN_ValeurInitiale { get; protected set; }
		public bool GEN_VisibleInitial { get; protected set; }
		public int GEN_EtatInitial { get; protected set; }
		/// <summary>
		/// The initial-state properties come only from values stored on this object, not from the
		/// live control, so they keep their design values after the field moves or changes.
		/// </summary>
		public override WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
		{
			WDObjet propRetour;
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropValeurInitiale:
					return GEN_ValeurInitiale;
				case WDObjet.EPROPRIETE.PropXInitial:
					// For example, if GEN_SetPositionInitiale was never called, X is null and this
					// returns 'WDEntier(-1)'.
					return new WDEntier(m_stPosTailleInitiale.X ?? (double)-1);
				case WDObjet.EPROPRIETE.PropYInitial:
					return new WDEntier(m_stPosTailleInitiale.Y ?? (double)-1);
				case WDObjet.EPROPRIETE.PropHauteurInitial:
					return new WDEntier(m_stPosTailleInitiale.Hauteur ?? (double)-1);
				case WDObjet.EPROPRIETE.PropLargeurInitial:
					return new WDEntier(m_stPosTailleInitiale.Largeur ?? (double)-1);
				case WDObjet.EPROPRIETE.PropVisibleInitial:
					return new WDBooleen(GEN_VisibleInitial);
				case WDObjet.EPROPRIETE.PropEtatInitial:
					return new WDEntier(GEN_EtatInitial);
				default:
					// Other properties go to the control first. Only when the control throws
					// ProprieteInterditeException does the request fall through to WDElementIHM,
					// which handles the full name and anchoring, and then to its own base.
					try
					{
						propRetour = UIControl.GetPropriete(eProp);
					}
					catch (ProprieteInterditeException)
					{
						propRetour = base.GetPropriete(eProp);
					}
					return propRetour;
			}

		}

		public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			try
			{
				// Writes use the same order as reads: the control first, then the base when the
				// control refuses the property.
				UIControl.SetPropriete(eProp, newValue);
			}
			catch (ProprieteInterditeException)
			{
				base.SetPropriete(eProp, newValue);
			}

		}

		protected override WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] parametres)
		{
			// Only these four types reach the field's hooks; any other type is handled by the base
			// class.
			switch (PCode.Type)
			{
				case TypePCODE.TRT_INIT:
					return GEN_vPCODE_Initialisation(PCode);

				case TypePCODE.TRT_BOUTON_GAUCHE_ENFONCE:
					return GEN_vPCODE_BoutonGaucheEnfonce(PCode);
				case TypePCODE.TRT_BOUTON_GAUCHE_RELACHE:
					return GEN_vPCODE_BoutonGaucheRelache(PCode);
				case TypePCODE.TRT_SURVOL_SOURIS:
					return GEN_vPCODE_SurvolSouris(PCode);

				default:
					return base._vDoExecute(PCode, parametres);
			}
		}
		/// <summary>
		/// The hooks do nothing and return WDVoid; subclasses override the ones they need.
		/// </summary>
		protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		protected virtual WDObjet GEN_vPCODE_BoutonGaucheEnfonce(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}
		protected virtual WDObjet GEN_vPCODE_BoutonGaucheRelache(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}
		protected virtual WDObjet GEN_vPCODE_SurvolSouris(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		// Enregistrement à la demande des familles d'événements
		public void GEN_ActiveEvenement_Clic()
		{
			// Event families are switched on one by one on request, so the control only reports
			// the families the generated code asks for.
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtClic);
		}

		public void GEN_ActiveEvenement_Clavier()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtClavier);
		}

		public void GEN_ActiveEvenement_Roulette()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtRoulette);
		}

		public void GEN_ActiveEvenement_Focus()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtFocus);
		}

		public void GEN_ActiveEvenement_Mouvement()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtMouvement);
		}

		public void GEN_ActiveEvenement_Modification()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtModification);
		}

		public void GEN_ActiveEvenement_Selection()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtSelection);
		}

		public void GEN_ActiveEvenement_Expansion()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtExpansion);
		}

		public void GEN_ActiveEvenement_AffichageLigne()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtAffichageLigne);
		}

		public void GEN_ActiveEvenement_Popup()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtPopup);
		}

		public void GEN_ActiveEvenement_PositionTaille()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtPositionTaille);
		}

		public void GEN_ActiveEvenement_Souris()
		{
			UIControl.ActiveFamilleEvenement(FAMILLEEVENT.EvtSouris);
		}

		protected override void _vPreInitialiserObjet()
		{
			base._vPreInitialiserObjet();

			// UIControl must already be set by the subclass when this runs, or the call fails.
			UIControl.vInitApresCreation();
		}

		protected override void _vPostInitialiserObjet()
		{
			base._vPostInitialiserObjet();

			// The initial geometry is applied only after base post-initialisation. The value is
			// assigned through Valeur, so it takes the same path through SetPropriete, and a null
			// initial value leaves the control's own value as it is.
			UtilIHMCore.SetPosition(UIControl, m_stPosTailleInitiale.X, m_stPosTailleInitiale.Y);
			UtilIHMCore.SetTaille(UIControl, m_stPosTailleInitiale.Largeur, m_stPosTailleInitiale.Hauteur);
			if (GEN_ValeurInitiale != null)
			{
				Valeur = GEN_ValeurInitiale;
			}
			// State and visibility are written to the control directly, with no fallback to the
			// base class.
			UIControl.SetPropriete(WDObjet.EPROPRIETE.PropEtat, new WDEntier(GEN_EtatInitial));
			UIControl.SetPropriete(WDObjet.EPROPRIETE.PropVisible, new WDBooleen(GEN_VisibleInitial));
		}

		protected void GEN_SetPositionInitiale(int x, int y)
		{
			// Coordinates are stored after DPI conversion, so PropXInitial and the related initial
			// properties report converted values.
			m_stPosTailleInitiale.X = DPI.s_d2DPIExec(x);
			m_stPosTailleInitiale.Y = DPI.s_d2DPIExec(y);
		}

		protected void GEN_SetTailleInitiale(int nLargeur, int nHauteur)
		{
			m_stPosTailleInitiale.Largeur = DPI.s_d2DPIExec(nLargeur);
			m_stPosTailleInitiale.Hauteur = DPI.s_d2DPIExec(nHauteur);
		}

		protected override eResultatVisite GEN_vVisite(IVisiteur visiteur)
		{
			// On Parent the visit continues in the parent, which is how VisiteurNomComplet
			// collects the names of the enclosing elements. A field without a parent ends with
			// Termine.
			eResultatVisite nRes = visiteur.VisiteChamp(this);
			if (nRes == eResultatVisite.Termine)
				return nRes;

			if (nRes == eResultatVisite.Parent)
			{
				CObjetAPCode parent = GEN_Parent;
				if (parent != null)
					return parent.Visite(visiteur);
				return eResultatVisite.Termine;
			}

			return nRes;
		}

		#region IWDChamp Membres

		public IWDFenetre Fenetre
		{
			get { return GEN_Fenetre; }
		}

		#endregion

		#region implémentation de FenetreMgr_INTERNE

		protected override void _vFocus()
		{
			this.UIControl.DonneFocus();
		}

		#endregion

		protected override void _vSerialise(Queue<object> file)
		{
			// The four values are added after the base's items, and _vDeserialise reads them back
			// in the same order; if that order changes, the casts there will fail.
			base._vSerialise(file);
			file.Enqueue(GEN_ValeurInitiale);
			file.Enqueue(GEN_VisibleInitial);
			file.Enqueue(GEN_EtatInitial);
			file.Enqueue(m_stPosTailleInitiale);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);
			GEN_ValeurInitiale = (WDObjet)file.Dequeue();
			GEN_VisibleInitial = (bool)file.Dequeue();
			GEN_EtatInitial = (int)file.Dequeue();
			m_stPosTailleInitiale = (UtilIHMCore.stPosTaille)file.Dequeue();
		}

		public override void vAppliqueAncrage(double dOffsetX, double dOffsetY)
		{
			// Anchoring goes to the control; the WDElementIHM version of this method does nothing.
			UIControl.vAppliqueAncrage(dOffsetX, dOffsetY);
		}
    }
}
