#region Imports

using System;



using System.Windows;
using System.Windows.Controls;

using System.Windows.Markup;



using System.Windows.Media;

using GARRIRO.U.U.V;
using GARRIRO.U.V;

using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;

using GARRIRO.Public.IHM.ChampZR;

using System.Collections.Generic;
using System.Collections.Specialized;

#endregion

namespace GARRIRO.Ui.Selection
{
	internal partial class SelectionListControl : global::T.T.T.T.W
	{
		private event SelectionChangedEventHandler ItemSelectionChanged;

		private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Marks the layout as stale until the next layout pass completes.
			cw = true;
		}

		private void OnLayoutDone(Object sender, EventArgs e)
		{
			cw = false;
		}

		private void RefreshLayout()
		{
			// The layout is updated only when items changed after the last layout pass, so hit
			// tests see current positions.
			if (cw)
			{
				UpdateLayout();
			}
		}

		public ItemCollection ListItems
		{
			get { return (ItemCollection) cr.Items; }
		}

		/// <summary>
		/// Sélectionne un ZR et créer un lien pour pouvoir avoir un accès rapide aux méthodes spéci . Ici lié a des UI
		/// </summary>
		public override GARRIRO.Ui.Selection.TranslatableElement Owner
		{
			get
			{
				return base.Owner;
			}
			set
			{
				base.Owner = value;
				// The owner is kept as a selection sink so selection changes can be reported to
				// it.
				ct = value as GARRIRO.Ui.Selection.ISelectionSink;
			}
		}
		/// <summary>
		/// Permet de notifier le tablistage que la sélection native de la zr a été utilisée
		/// On échappe l'evenement pour ne pas perdre la notion de sélection se MEI.
		/// </summary>
		private void OnNativeSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The native selection is cleared without re-entering this handler, so selecting the
			// same row again still fires; the sink keeps the real index.
			ct.ItemCount(cr.SelectedIndex);
			if (ItemSelectionChanged != null) ItemSelectionChanged(sender,e);
			cr.SelectionChanged -= cv;
			//Lorsque l'on est en tablistage simple et que l'on selectionne un element dans un 
			//QBU (qui se ferme) la selection est retablie dans la ZR.
			cr.SelectedIndex = -1;
			cr.SelectionChanged += cv;
		}

		private void OnSelectionChangedPCode(Object sender, SelectionChangedEventArgs e)
		{
			((GARRIRO.U.U.V.FieldBehavior) ((GARRIRO.Ui.Selection.IItemHost) this).V()).W(GARRIRO.U.T.PCodeId.Hs, new WDObjet[0]);
		}

		public override FrameworkElement NativeElement
		{
			get { return cr; }
		}
		protected override GARRIRO.Ui.Selection.LayoutProvider Layout
		{
			get { return cs; }
		}

		public override void ResetState() { }

		public void SelectElement(UIElement vue)
		{
			int itemIndex = ((ItemsControl)cr).Items.IndexOf(vue);
			ct.ItemCount(itemIndex);
		}

		public void SelectIndex(int nItemNumber)
		{
			// Converts the row number before passing it to the owner.
			ct.ItemCount(IndexConverter.T(nItemNumber));
		}

		public void ScrollToIndex(int indiceItem, bool isConvert)
		{
			UiDispatcher.T(delegate
			{
				// A negative index scrolls to the native selected index instead.
				int indiceCible = indiceItem >= 0 ? indiceItem : cr.SelectedIndex;
				if (indiceCible >= 0) cr.ScrollIntoView(((ItemsControl)cr).Items[indiceCible]);
			});
		}

		/// <summary>
		/// Retourne un numero d'element
		/// </summary>
		public int HitTestIndex(double dX, double dY, bool isConvert)
		{
			int nIndice = -1;
			UiDispatcher.T(delegate
			{
				Point ptTwoTime = new Point(dX, dY);

				if (isConvert)
				{
					ptTwoTime = HostCoordinates.W(ptTwoTime, (UIElement) cr);
				}
				nIndice = ((ItemsControl)cr).Items.IndexOf(HitTestElement((int)ptTwoTime.X, (int)ptTwoTime.Y, false));
				if (nIndice < 0)
				{
					// A point with no row under it yields 0, not -1.
					nIndice = 0;
				}
			});
			return nIndice;
		}

		/// <summary>
		/// Retourne l'élément cliqué, null si non défini par x,y
		/// </summary>
		public ItemHost HitTestElement(int iX, int iY, bool isConvert)
		{
			ItemHost result = null;
			UiDispatcher.T(delegate
			{
				RefreshLayout();
				Point pt = new Point(iX, iY);
				if (!isConvert)
				{
					try
					{
						// A point that cannot be converted produces no result instead of an
						// exception.
						pt = HostCoordinates.W(pt, this);
					}
					catch (ArgumentException)
					{
						return;
					}
				}

				IEnumerable<UIElement> listeFilligraneStockeRoute = VisualTreeHelper.FindElementsInHostCoordinates(pt, Application.Current.RootVisual);
				foreach (UIElement itemSetPointeurFilligraneA in listeFilligraneStockeRoute)
				{
					if (itemSetPointeurFilligraneA is GARRIRO.Ui.Selection.ItemHost)
					{
						GARRIRO.Ui.Selection.ItemHost itemZR = (GARRIRO.Ui.Selection.ItemHost) itemSetPointeurFilligraneA;
						// Hitting this control's own host counts as no row, so null is returned.
						if ((object) itemZR == this)
						{
							// On est sur son item
							return;
						}
						result = itemZR;
						return;
					}
				}
			});
			return result;
		}

		private DependencyObject FindScrollViewer(DependencyObject root)
		{
			DependencyObject ret = null;
			int count = VisualTreeHelper.GetChildrenCount(root);
			for (int i = 0; i < count; i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				if (child is ScrollViewer)
				{
					ret = child;
					break;
				}
				// Depth-first search: the first ScrollViewer in child order is returned, otherwise
				// null.
				ret = FindScrollViewer(child);
				if (ret != null)
				{
					break;
				}
			}

			return ret;
		}

		protected ScrollViewer InnerScrollViewer
		{
			get
			{
				// The lookup result is cached after the first non-null find; a null result is
				// searched again on the next access.
				if (cx == null)
				{
					cx = (ScrollViewer) FindScrollViewer(this);
				}

				return cx;
			}
		}
	}
}
