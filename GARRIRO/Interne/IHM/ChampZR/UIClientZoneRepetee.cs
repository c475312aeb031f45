using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM;
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampZR;
using Microsoft.Phone.Controls;


namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// 	UIClientZoneRepetee : classe interne à la compilation, exposée par la classe UIZoneRepetee
	/// </summary>
	internal class UIClientZoneRepetee : UIClientBase {
		/// <summary>
		/// ListBox subclass that raises CollectionChanged; its item changes drive the layout flag
		/// below.
		/// </summary>
		private UIListBoxCtrl m_ListeBox;
		private UIPropManager_ZoneRepetee m_UIPropManager;
		private IWDChampAItems m_IChampsAItems = null;
		
		public UIClientZoneRepetee() {
			m_ListeBox = new UIListBoxCtrl();
			Content = m_ListeBox;
			m_UIPropManager = new UIPropManager_ZoneRepetee(this);

			m_SelectionChangedEventHandler = new System.Windows.Controls.SelectionChangedEventHandler(UIZoneRepetee_SelectionChanged_Interne);
			m_ListeBox.SelectionChanged += m_SelectionChangedEventHandler;

			//Remonte les changements de contenu
			m_ListeBox.CollectionChanged += new NotifyCollectionChangedEventHandler(m_ListeBox_CollectionChanged);
			m_ListeBox.LayoutUpdated += new System.EventHandler(m_ListeBox_LayoutUpdated);
		}

		/// <summary>
		/// Set when items change and cleared on the next LayoutUpdated, so UpdateLayout is forced
		/// only while item positions may be stale.
		/// </summary>
		bool m_bNeedLayoutUpdate = false;
		private void m_ListeBox_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			m_bNeedLayoutUpdate = true;
		}

		void m_ListeBox_LayoutUpdated(object sender, EventArgs e) {
			m_bNeedLayoutUpdate = false;
		}

		void __UpdateLayoutSiNecessaire() {
			if (m_bNeedLayoutUpdate) {
				UpdateLayout();
			}
		}

		public ItemCollection Items { get { return m_ListeBox.Items; } }

		public override WDElementIHM ChampWD {
			get {
				return base.ChampWD;
			}
			set {
				base.ChampWD = value;
				// Null when the field does not implement IWDChampAItems; the selection handlers
				// then throw on their first call.
				m_IChampsAItems = value as IWDChampAItems;
			}
		}

		public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille) {
			switch (eFamille) {
				case FAMILLEEVENT.EvtFocus:
					_ActiveEvenementFocus();
					break;
				case FAMILLEEVENT.EvtSouris:
					_ActiveEvenementSouris();
					break;
				case FAMILLEEVENT.EvtSelection:
					TiltEffect.SetIsTiltEnabled(this, true);
					// Each call adds another subscription, so the selection code would run once
					// per subscription.
					OnSelection += new System.Windows.Controls.SelectionChangedEventHandler(UIZoneRepetee_OnSelection_Utilisateur);
					break;
			}
		}
	
		/// <summary>
		/// The field is told first, then user handlers run, then the selection is cleared with this
		/// handler detached. Without the detach, the reset to -1 would re-enter this method.
		/// Because of the reset, tapping the same row again fires a new change.
		/// </summary>
		private void UIZoneRepetee_SelectionChanged_Interne(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			m_IChampsAItems.OnSelectionChanged(m_ListeBox.SelectedIndex);

			//Remonte l'événement à l'utilisateur
			if (OnSelection != null) {
				OnSelection(sender, e);
			}

			m_ListeBox.SelectionChanged -= m_SelectionChangedEventHandler;
			m_ListeBox.SelectedIndex = -1;
			m_ListeBox.SelectionChanged += m_SelectionChangedEventHandler;
		}

		private event System.Windows.Controls.SelectionChangedEventHandler OnSelection;
		System.Windows.Controls.SelectionChangedEventHandler m_SelectionChangedEventHandler;

		//On doit forwarder l'événement pour traduire le SelectedIndex en un argument C WLangage
		private void UIZoneRepetee_OnSelection_Utilisateur(object sender, SelectionChangedEventArgs e) {
			((CObjetAPCode)ChampWD).Execute(TypePCODE.TRT_SELECTION);
		}

		public override FrameworkElement MainControl {
			get { return m_ListeBox; }
		}

		protected override UIPropManagerBase _UIPropManager {
			get { return m_UIPropManager; }
		}

		public override void UpdateLayoutContenuZoneCliente() {
		}

		//Définit l'item damné Selectionné, et déclenche un événement de changement de sélection, qui est remonté à l'application
		public void SetSelection(UIElement item) {
			// IndexOf gives -1 for an element not in the list, and that -1 is passed on as is.
			int nIndiceC = m_ListeBox.Items.IndexOf(item);

			m_IChampsAItems.OnSelectionChanged(nIndiceC);
		}

		public void SetSelection(int nIndiceWL) {
			int nIndiceC = UtilCore.s_nToIndiceC(nIndiceWL);

			m_IChampsAItems.OnSelectionChanged(nIndiceC);
		}

		
		/// <summary>
		/// Runs on the UI thread after pending layout. The index is clamped to 1..Count before
		/// conversion. ScrollIntoView moves only as far as needed (an empty list has no row to
		/// bring in); otherwise the offset is set so that row becomes the first visible one.
		/// </summary>
		public void Positionne(int nIndexWL, bool bScrollingMinimum) {
			SmartDispatch.s_DansThreadUI(() => 
			{
				__UpdateLayoutSiNecessaire();
				if (nIndexWL <= 0) {
					nIndexWL = 1;
				}
				else if (nIndexWL > m_ListeBox.Items.Count) {
					nIndexWL = m_ListeBox.Items.Count;
				}
				int indice = UtilCore.s_nToIndiceC(nIndexWL);
				if (bScrollingMinimum) {
					if (m_ListeBox.Items.Count > 0)
						m_ListeBox.ScrollIntoView(m_ListeBox.Items[indice]);
				}
				else {
					//Positionne le premier item visible
					ScrollViewer.ScrollToVerticalOffset(indice);
				}
			});
		}

		public int IndexWLPremierVisible {
			get {
				// The vertical offset is read as a row count. For example, an offset of 3.6 floors
				// to row 3.
				return UtilCore.s_nToIndiceWL((int)System.Math.Floor(ScrollViewer.VerticalOffset)); 
			}
		}

		/// <summary>
		/// Returns -1 when no row matches. The loop stops once x reaches ActualWidth or y reaches
		/// ActualHeight.
		/// </summary>
		public int nGetIndexWLItemXY(double x, double y, bool bCoordonneesAbsolues) {
			int nIndiceTrouve = -1;
			SmartDispatch.s_DansThreadUI(() => 
			{
				int nNbItems = m_ListeBox.Items.Count;
				double marginBottom = y - ActualHeight;
				double marginLeft = x - ActualWidth;
				//On maintient la condition vérifiée sur marginBottom puis marginLeft, pour vérifier le comportement en diagonale
				for (int nIndiceWL = IndexWLPremierVisible; marginBottom < 0 && marginLeft < 0 && nIndiceWL <= nNbItems; nIndiceWL++) {
					UIItemZR item = (UIItemZR)m_ListeBox.Items[UtilCore.s_nToIndiceC(nIndiceWL)];
					// A row matches when y is above its bottom edge and x is left of its right
					// edge. For example, Margin.Top 100, Height 50 and y 120 give -30, so the row
					// is kept.
					double itemMarginBottom = y - (item.Margin.Top + item.Height);
					if (itemMarginBottom < 0) {
						//On veut bien récupérer l'item réellement en fonction de la position, mais rajouter également la vérification du décalage relatif via le Margin de l'élement
						//La marge en X et en Y est déjà intégrée dans le calcul.

						/*Pour être cohérent, il faut faire le calcul de position de l'item en prenant en compte les 
						 * AbsY et AbsX. Par exemple si un item est en -1, -1 avec un élément nIndice en -3,-3, on ne prend pas en compte l'élément.
						 * Utiliser une marge entière permettrait d'uniformiser le calcul de coordonnées et d'être toujours cohérent. 
						 * Avec le Portal UI, la marge est dépendante du DPI et renvoie des marges flottantes...*/

						double AbsX = item.GetPropriete(WDObjet.EPROPRIETE.PropX).GetInt();
						double AbsY = item.GetPropriete(WDObjet.EPROPRIETE.PropY).GetInt();
						double itemMarginLeft = x - (AbsX + item.Width);

						if(itemMarginLeft < 0 ||
								//La coordonnée Y, à 0, est toujours équivalente à un X à 0.
								(y == 0 && x != 0 && itemMarginLeft + item.Width + AbsX == 0 && itemMarginBottom + item.Height < 0))
						{
							nIndiceTrouve = nIndiceWL;
							break;
						}
					}
				}
			});
			return nIndiceTrouve;
		}

		/// <summary>
		/// The first IUIControl hit under the point wins. A hit on this control itself, meaning no
		/// row control, gives null, as does a failed coordinate conversion.
		/// </summary>
		public IUIControl GetChampXY(int x, int y, bool bCoordonneesAbsolues) {
			IUIControl ChampTrouve = null;
			SmartDispatch.s_DansThreadUI(() => { 
				__UpdateLayoutSiNecessaire();
				Point p = new Point(x, y);
				if (!bCoordonneesAbsolues) {
					try {
						p = UtilIHMCore.TransformePointRelatif2Absolu_NODPI(p, this);
					}
					catch (ArgumentException) {
						ChampTrouve = null;
						return;
					}
				}

				var lElements = VisualTreeHelper.FindElementsInHostCoordinates(p, Application.Current.RootVisual);
				foreach (UIElement element in lElements) {
					if (element is IUIControl) {
	 					if (element == this) {
							ChampTrouve = null;
							break;
						}
						ChampTrouve = (IUIControl)element;
						break;
					}
				}
			});
			return ChampTrouve;
		}

		public int nGetIndiceWLDeplacementRelatif(int nIndiceWLSource, string sDeplacementRelatif) {
			int result = 0;
			// Next is capped at Occurrence and previous is floored at 1. A page move hit-tests the
			// bottom or top edge (the bottom one just inside the field) and falls back to the last
			// or first row when that gives -1. An unknown move gives -1.
			switch (sDeplacementRelatif) {
				case "tdSuivant":
					return System.Math.Min(nIndiceWLSource + 1, ((WDZoneRepetee)ChampWD).Occurrence);
				case "tdPrecedent":
					return System.Math.Max(nIndiceWLSource - 1, 1);
				case "tdPremier":
					return 1;
				case "tdDernier":
					return ((WDZoneRepetee)ChampWD).Occurrence;
				case "tdPageSuivante":
					result = nGetIndexWLItemXY(0, ActualHeight - 1, false);
					//Si l'indice est à -1, on sélectionne le dernier item présent. 
					return result < 1 ? ((WDZoneRepetee)ChampWD).Occurrence : result;
				case "tdPagePrecedente":
					result = nGetIndexWLItemXY(0, 0, false);
					//Si l'indice est à -1, on sélectionne le premier item
					return result < 1 ? 1 : result;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Depth-first search that returns the first ScrollViewer found, or null if the visual tree
		/// has none yet.
		/// </summary>
		private DependencyObject __FindScrollViewer(DependencyObject el) {
			
			DependencyObject returnLogic = null;
			int nChildCount = VisualTreeHelper.GetChildrenCount(el);
			for (int nIndex = 0; nIndex < nChildCount; nIndex++) {  // Iterate the template's primitives
				DependencyObject eChild = VisualTreeHelper.GetChild(el, nIndex);
				if (eChild is ScrollViewer) {
					returnLogic = eChild;
					break;
				}
				returnLogic = __FindScrollViewer(eChild);
				if (returnLogic != null) {
					break;
				}
			}
			return returnLogic;
		}
		protected ScrollViewer ScrollViewer {
			get {
				// Only a found ScrollViewer is cached; a null result is searched again on the next
				// read.
				if (m_ScrollViewer == null) {
					m_ScrollViewer = (ScrollViewer)__FindScrollViewer(this);
				}
				return m_ScrollViewer;
			}
		}
		ScrollViewer m_ScrollViewer;
	}
}
