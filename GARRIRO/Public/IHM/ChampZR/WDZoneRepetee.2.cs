/*
 * WDZoneRepetee is the base for a repeated zone. It keeps attribute declarations in `ar`, rows in
 * `aq`, the selected index in `au` and the current sort in `at`. A new row is created on the UI
 * dispatcher, filled from positional parameters, inserted, and then sent PCode Fe. Removing a row
 * detaches it on the UI dispatcher, then removes it from `aq`. Sorting builds a
 * SortDescriptorList, sorts `aq`, and then reorders the visuals on the UI dispatcher.
 */
#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Text;

using GARRIRO.Public.Core.Contexte;

using GARRIRO.Public.Core.Types;

using GARRIRO.Ui.Selection;

using GARRIRO.U.U.V;

using GARRIRO.U.V;


#endregion

namespace GARRIRO.Public.IHM.ChampZR
{
	/// <summary>
	/// Zone répétée
	/// </summary>
	public abstract partial class WDZoneRepetee : global::T.T.T.T.Y, GARRIRO.Ui.Selection.ISelectionSink
	{
		public override String GetNomType()
		{
			return GARRIRO.T.U.a;
		}

		protected override GARRIRO.Public.Core.Types.WDObjet ExecutePCode(PCodeEnCours PCode, params GARRIRO.Public.Core.Types.WDObjet[] parametres)
		{
			// Ha, Hi and Hs go to the entry, exit and selection hooks. All other identifiers fall
			// through to the base class.
			switch (PCode.T())
			{
				case GARRIRO.U.T.PCodeId.Ha:
					return GEN_vPCODE_Entree(PCode);
				case GARRIRO.U.T.PCodeId.Hi:
					return GEN_vPCODE_Sortie(PCode);
				case GARRIRO.U.T.PCodeId.Hs:
					return GEN_vPCODE_Selection(PCode);
				default:
					return base.ExecutePCode(PCode, parametres);
			}
		}

		/// <summary>
		/// Each hook returns WDVoid.Instance unless a subclass overrides it.
		/// </summary>
		protected virtual WDObjet GEN_vPCODE_Selection(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		protected virtual WDObjet GEN_vPCODE_Entree(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		protected virtual WDObjet GEN_vPCODE_Sortie(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		protected virtual WDObjet GEN_vPCODE_Modification(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		public int GEN_HauteurLigne
		{
			get
			{
				return av;
			}
			set
			{
				av = value;
			}
		}

		public int Count
		{
			get
			{
				return aq.Count;
			}
		}

		public override WDObjet GetPropriete(EPROPRIETE eProp)
		{
			switch (eProp)
			{
				case EPROPRIETE.PROP_HAUTEUR_LIGNE:
					// A new WDEntier is built from `av` on every read.
					return new WDEntier(GEN_HauteurLigne);
				default:
					return base.GetPropriete(eProp);
			}
		}

		public override void SetPropriete(EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue)
		{
			switch (eProp)
			{
				case EPROPRIETE.PROP_HAUTEUR_LIGNE:
				    // Whatever value arrives is converted with GetInt before it is stored in `av`.
				    GEN_HauteurLigne = newValue.GetInt();
					break;
				default:
					base.SetPropriete(eProp, newValue);
					break;
			}
		}

		private GARRIRO.Public.IHM.ChampZR.ItemZR CreateItem()
		{
			GARRIRO.Public.IHM.ChampZR.ItemZR itemZR = null;
			// The row is both created and has `a()` called inside the dispatcher delegate. The
			// local `itemZR` is only set if the delegate has run by the time `T` returns.
			UiDispatcher.T(() =>
			{
				itemZR = GEN_vCreeItemZR();
				((GARRIRO.U.U.V.FieldBehavior) itemZR).a();
			});
			return itemZR;
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public int AppendItem(params GARRIRO.Public.Core.Types.WDObjet[] parametres)
		{
			return InsertItem(-1, parametres);
		}

		private int InsertItem(int nIndiceInsertion, params GARRIRO.Public.Core.Types.WDObjet[] parametres)
		{
			GARRIRO.Public.IHM.ChampZR.ItemZR itemZR = CreateItem();
			// Attributes are filled before `V` inserts the row, so the row already holds its
			// values at insertion. Fe is then run with no arguments, and the index from `V` is
			// returned.
			FillAttributes(itemZR, parametres);
			int j = V(nIndiceInsertion, itemZR);
			itemZR.V(GARRIRO.U.T.PCodeId.Fe, new WDObjet[0]);
			return j;
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public void RemoveItemAt(int nIndice)
		{
			int num = IndexConverter.T(nIndice);
			// The index is converted by `IndexConverter.T` before the range check. If it is out of
			// range, the error is reported with the original index, 1 and the count, and `aq` is
			// not touched.
			if (num < 0 || aq.Count <= num)
			{
				GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.r(), nIndice, 1, aq.Count);
				return;
			}
			UiDispatcher.T(delegate
			{
				WindowManager.W(aq[num]);
				_uinativeController.V(aq[num]);
			});
			// Removal from `aq` runs on the calling thread after the UI detach is handed to the
			// dispatcher.
			aq.RemoveAt(num);
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public void RemoveItem(GARRIRO.Public.IHM.ChampZR.ItemZR item)
		{
			UiDispatcher.T(delegate
			{
				WindowManager.W(item);
				_uinativeController.V(item);
			});
			aq.Remove(item);
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public void ClearItems()
		{
			UiDispatcher.T(delegate
			{
				// Every row goes through `WindowManager.W` one by one, while `_uinativeController`
				// is cleared by a single `a()` call rather than per item.
				foreach (ItemZR itemZr in aq)
				{
					WindowManager.W(itemZr);
				}
				_uinativeController.a();
			});
			aq.Clear();
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public void SelectIndex(int nIndice, bool bConvert)
		{
			ap.ScrollToIndex(nIndice, bConvert);
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public int HitTestIndex(int iX, int iY, bool bConvert)
		{
			return ap.HitTestIndex(iX, iY, bConvert);
		}

		/// <summary>
		/// Appelée en PMS
		/// </summary>
		public GARRIRO.U.U.ElementResult HitTestElement(int iX, int iY, bool bConvert)
		{
			GARRIRO.Ui.Selection.ItemHost itemHost = ap.HitTestElement(iX, iY, bConvert);
			if (itemHost == null)
			{
				// There are two ways to get null: nothing was hit, or `itemHost.V()` is not an
				// ElementResult.
				return null;
			}
			return itemHost.V() as GARRIRO.U.U.ElementResult;
		}

		/// <summary>
		/// Appelée en PMS
		/// Retourne le nouvel indice de l'élément déplacé.
		/// </summary>
		public int SwapItems(int nIndiceSource, int nIndiceDestination)
		{
			if (nIndiceSource == -1)
			{
				// A source of -1 means the row at `au`, the stored selection.
				nIndiceSource = au;
			}

			GARRIRO.Public.IHM.ChampZR.ItemZR itemZRSource = GetItemAt(nIndiceSource);
			GARRIRO.Public.IHM.ChampZR.ItemZR itemZRDestination = GetItemAt(nIndiceDestination);
			// Both rows are fetched before the equality check. So an out-of-range index is still
			// reported even when the two indices are equal.
			if (nIndiceSource == nIndiceDestination)
			{
				return nIndiceDestination;
			}

			// Both rows are taken out, then put back starting with the lower converted position,
			// so the second insert lands correctly. Example: with converted positions 1 and 4 in
			// [A,B,C,D,E,F], removing B and E gives [A,C,D,F]. Inserting E at 1 and B at 4 then
			// yields [A,E,C,D,B,F].
			aq.Remove(itemZRSource);
			aq.Remove(itemZRDestination);

			if (nIndiceSource < nIndiceDestination)
			{
				aq.Insert(IndexConverter.T(nIndiceSource), itemZRDestination);
				aq.Insert(IndexConverter.T(nIndiceDestination), itemZRSource);
				UiDispatcher.T(delegate
				{
					ap.V(nIndiceSource, nIndiceDestination - 1);
				});
			}
			else
			{
				// Index1 > Index2
				aq.Insert(IndexConverter.T(nIndiceDestination), itemZRSource);
				aq.Insert(IndexConverter.T(nIndiceSource), itemZRDestination);

				UiDispatcher.T(delegate
				{
					ap.V(nIndiceSource, nIndiceDestination);
				});
			}

			// The destination index is returned as received, without conversion, in both branches
			// and in the equal case.
			return nIndiceDestination;
		}

		internal IList<GARRIRO.Public.IHM.ChampZR.AttributZR> Attributes
		{
			get
			{
				return ar;
			}
		}

		/// <summary>
		/// Spec : Retourne le pointeur sur la declaration de l'attribut d'une ZR
		///	Return null if not match
		/// </summary>
		public GARRIRO.Public.IHM.ChampZR.AttributZR GEN_GetAttributParNom(String sNomAttribut)
		{
			GARRIRO.Public.IHM.ChampZR.AttributZR ret;

			if (TryGetAttribute(sNomAttribut, out ret))
			{
				return ret;
			}

			// Unlike TryGetAttribute, a miss here is reported through `ErrorReportFactory.W`
			// before returning null.
			GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.W(), sNomAttribut);
			return null;
		}

		/// <summary>
		/// Spec : Retourne le pointeur sur la declaration de l'attribut d'une ZR
		///	Return false if not match
		/// </summary>
		public bool TryGetAttribute(String sNomAttribut, out GARRIRO.Public.IHM.ChampZR.AttributZR AttributZRTrouvee)
		{
			// This is a linear scan in declaration order that compares names with
			// `NameComparer.T()`. When two attributes share a name, the first one declared wins.
			foreach (GARRIRO.Public.IHM.ChampZR.AttributZR declarationAttributInfo in ar)
			{
				if (NameComparer.T().Equals(sNomAttribut, declarationAttributInfo.V()))
				{
					AttributZRTrouvee = declarationAttributInfo;
					return true;
				}
			}

			AttributZRTrouvee = null;
			return false;
		}

		protected void GEN_DeclareAttribut(String sNomAttribut, String sNomChampCible, GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE ePropriete)
		{
			GARRIRO.Public.IHM.ChampZR.AttributZR attr = new GARRIRO.Public.IHM.ChampZR.AttributZR(this, sNomAttribut, sNomChampCible, ePropriete);
			// Declaration order matters in two places: it is the positional order FillAttributes
			// uses and the key order SortByAttributes uses. Duplicate names are not checked.
			ar.Add(attr);
		}

		private void FillAttributes(GARRIRO.Public.IHM.ChampZR.ItemZR nouveauITEM, WDObjet[] parametres)
		{
			// Parameter i fills attribute i. Extra parameters are ignored, and attributes beyond
			// the parameter count stay unset. For example, 3 attributes with 2 parameters fill
			// only the first two.
			for (int nIndex = 0, count = Math.Min(parametres.Length, ar.Count); nIndex < count; nIndex++)
			{
				GARRIRO.Public.IHM.ChampZR.AttributZR declaAttribut = ar[nIndex];
				// Each value goes through `Clone()` before it is stored in the row.
				GARRIRO.Public.Core.Types.WDObjet objTmp = parametres[nIndex].Clone();
				nouveauITEM.V(declaAttribut, objTmp);
			}
		}

		internal void ApplySort(GARRIRO.Ui.Selection.SortDescriptorList comparateurInitial)
		{
			// The comparer is stored even when it is null. A null clears `at` and returns without
			// reordering anything.
			at = comparateurInitial;
			if (at == null)
			{
				return;
			}

			aq.Sort((IComparer<GARRIRO.Public.IHM.ChampZR.ItemZR>) at);
			// `aq` is sorted first, then the visuals are reordered on the UI dispatcher.
			UiDispatcher.T(delegate { VisualsSort(); });
		}

		/// <summary>
		/// Trie les éléments sur l'ensemble des attributs déclarés, dans l'ordre demandé.
		/// </summary>
		public bool SortByAttributes(bool bAscendant)
		{
			GARRIRO.Ui.Selection.SortDescriptorList comparateurMulti = new GARRIRO.Ui.Selection.SortDescriptorList();
			foreach (GARRIRO.Public.IHM.ChampZR.AttributZR declaAttribut in ar)
			{
				// Every declared attribute gets the same direction. If any descriptor fails, the
				// method returns false before ApplySort, so `at` and the row order stay as they
				// were.
				bool ret = comparateurMulti.AddDescriptor(declaAttribut.V(), bAscendant);
				if (!ret)
				{
					return false;
				}
			}

			ApplySort(comparateurMulti);
			return true;
		}

		private void RemoveSortCriterion(GARRIRO.Public.IHM.ChampZR.AttributZR attribut)
		{
			// With no stored sort this does nothing; otherwise it removes the criterion by the
			// attribute's name.
			if (at != null)
			{
				at.RemoveDescriptor(attribut.V());
			}
		}

		public int SelectedIndex
		{
			get
			{
				return au;
			}
		}

		/// <summary>
		/// Non - documenté
		/// </summary>
		public void ItemCount(int nNouvelIndiceC)
		{
			// The value stored in `au` passes through `IndexConverter.W`. SelectedIndex, Current
			// and SwapItems with source -1 all read it back.
			au = IndexConverter.W(nNouvelIndiceC);
		}

		public void SelectElement(GARRIRO.Ui.Selection.FieldElement NouvelleSelection)
		{
			ap.SelectElement((UIElement) NouvelleSelection.W());
		}

		public GARRIRO.Public.IHM.ChampZR.ItemZR GetItemAt(int Indice)
		{
			int rIndice = IndexConverter.T(Indice);

			// This uses the same conversion and range rule as RemoveItemAt. An out-of-range index
			// is reported and gives null.
			if (rIndice < 0 || rIndice >= aq.Count)
			{
				GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.r(), Indice, 1, aq.Count);
				return null;
			}

			return aq[rIndice];
		}

		public override WDObjet GetSousElement(int Indice)
		{
			return GetItemAt(Indice);
		}

		public override WDObjet GetSousElement(WDObjet SousElement)
		{
			WDObjet SousElementValeurCache;

			// The checks run in the same order as ItemZR's: number, string, then Valeur, and
			// finally the error report with null.
			if (SousElement.EstTypeNumerique())
			{
				return GetSousElement(SousElement.GetInt());
			}
			else if (SousElement.EstTypeChaine())
			{
				return GetSousElement(SousElement.GetString());
			}
			else if ((SousElementValeurCache = SousElement.Valeur) != null)
			{
				if (SousElementValeurCache.EstTypeNumerique())
				{
					return GetSousElement(SousElementValeurCache.GetInt());
				}
				else if (SousElementValeurCache.EstTypeChaine())
				{
					return GetSousElement(SousElementValeurCache.GetString());
				}
			}

			GARRIRO.U.U.ErrorReport.T(GARRIRO.U.U.ErrorReportFactory.W(), SousElement.GetString());
			return null;
		}

		public GARRIRO.Public.IHM.ChampZR.ItemZR Current
		{
			get
			{
				// `au` is stored through `IndexConverter.W` and converted again by
				// `IndexConverter.T` inside GetItemAt.
				return GetItemAt(au); // Attention ZR commence à l'indice 0 en hll mais 1 en natif
			}
		}

		public override void TranslateItems(double dOffsetX, double dOffsetY)
		{
			// The zone moves itself first, then shifts every row in `aq` by the same offset.
			base.TranslateItems(dOffsetX, dOffsetY);
			foreach (GARRIRO.Public.IHM.ChampZR.ItemZR item in aq)
			{
				((GARRIRO.Ui.Selection.TranslatableElement) item).TranslateItems(dOffsetX, dOffsetY);
			}
		}
	}
}
