// Stand-in for the phone platform: System.Windows.Controls (controls, panels, collections).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace System.Windows
{
	/// <summary>A list that tells its owner of each item added or removed.</summary>
	public abstract class PresentationFrameworkCollection<T> : IList<T>, IList
	{
		readonly List<T> m_Items = new List<T>();

		internal virtual void OnAjout(T item) { }
		internal virtual void OnRetrait(T item) { }
		internal virtual void OnChange(NotifyCollectionChangedEventArgs e) { }

		public int Count { get { return m_Items.Count; } }
		public bool IsReadOnly { get { return false; } }

		public T this[int index]
		{
			get { return m_Items[index]; }
			set
			{
				T ancien = m_Items[index];
				OnRetrait(ancien);
				m_Items[index] = value;
				OnAjout(value);
				OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, ancien, index));
			}
		}

		public void Add(T value) { Insert(m_Items.Count, value); }

		public void Insert(int index, T value)
		{
			m_Items.Insert(index, value);
			OnAjout(value);
			OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, index));
		}

		public bool Remove(T value)
		{
			int index = m_Items.IndexOf(value);
			if (index < 0)
				return false;
			RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			T ancien = m_Items[index];
			m_Items.RemoveAt(index);
			OnRetrait(ancien);
			OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, ancien, index));
		}

		public void Clear()
		{
			List<T> anciens = new List<T>(m_Items);
			m_Items.Clear();
			foreach (T t in anciens)
				OnRetrait(t);
			OnChange(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		public int IndexOf(T value) { return m_Items.IndexOf(value); }
		public bool Contains(T value) { return m_Items.Contains(value); }
		public void CopyTo(T[] array, int index) { m_Items.CopyTo(array, index); }
		public IEnumerator<T> GetEnumerator() { return m_Items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }

		object IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
		int IList.Add(object value) { Add((T)value); return m_Items.Count - 1; }
		bool IList.Contains(object value) { return value is T && Contains((T)value); }
		int IList.IndexOf(object value) { return value is T ? IndexOf((T)value) : -1; }
		void IList.Insert(int index, object value) { Insert(index, (T)value); }
		void IList.Remove(object value) { if (value is T) Remove((T)value); }
		bool IList.IsFixedSize { get { return false; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)m_Items).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
	}
}

namespace System.Windows.Controls
{
	public sealed class UIElementCollection : PresentationFrameworkCollection<UIElement>
	{
		readonly UIElement m_Proprietaire;
		internal UIElementCollection(UIElement proprietaire) { m_Proprietaire = proprietaire; }
		internal override void OnAjout(UIElement item) { m_Proprietaire.AttacheEnfant(item); }
		internal override void OnRetrait(UIElement item) { m_Proprietaire.DetacheEnfant(item); }
	}

	public class Control : FrameworkElement
	{
		public static readonly DependencyProperty IsEnabledProperty =
			DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));

		public Control()
		{
			FontSize = 20;
			FontFamily = new FontFamily("Segoe WP");
			FontStyle = FontStyles.Normal;
			FontWeight = FontWeights.Normal;
		}

		public bool IsEnabled
		{
			get { return (bool)GetValue(IsEnabledProperty); }
			set { SetValue(IsEnabledProperty, value); }
		}

		public FontFamily FontFamily { get; set; }
		public double FontSize { get; set; }
		public FontStyle FontStyle { get; set; }
		public FontWeight FontWeight { get; set; }
		public Brush Foreground { get; set; }
		public Brush Background { get; set; }
		public Thickness Padding { get; set; }
		public HorizontalAlignment HorizontalContentAlignment { get; set; }
		public VerticalAlignment VerticalContentAlignment { get; set; }

		/// <summary>Gives the keyboard focus to this control (GotFocus and LostFocus bubble).</summary>
		public bool Focus()
		{
			if (!IsEnabled || Visibility != Visibility.Visible)
				return false;
			global::Phone.Host.DonneFocus(this);
			return true;
		}

		protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
		protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
		protected virtual void OnKeyDown(KeyEventArgs e) { }

		internal override void OnMouseLeftButtonDownClasse(MouseButtonEventArgs e) { OnMouseLeftButtonDown(e); }
		internal override void OnMouseLeftButtonUpClasse(MouseButtonEventArgs e) { OnMouseLeftButtonUp(e); }
		internal override void OnKeyDownClasse(KeyEventArgs e) { OnKeyDown(e); }

		/// <summary>Only what a template draws can be hit: a control with no background is hit through its children.</summary>
		internal override bool bToucheSeul { get { return Background != null; } }

		internal override void PlaceEnfants(double x, double y, double w, double h)
		{
			Thickness p = Padding;
			foreach (UIElement e in EnfantsVisuels)
				global::Phone.Host.Place(e, x + p.Left, y + p.Top, Math.Max(0, w - p.Left - p.Right), Math.Max(0, h - p.Top - p.Bottom), false);
		}

		internal override Size TailleNaturelle()
		{
			return global::Phone.Host.TailleEnfants(this);
		}
	}

	public class UserControl : Control
	{
		UIElement m_Content;

		public UIElement Content
		{
			get { return m_Content; }
			set { DetacheEnfant(m_Content); m_Content = value; AttacheEnfant(value); }
		}

		internal override IEnumerable<UIElement> EnfantsVisuels { get { if (m_Content != null) yield return m_Content; } }
	}

	public class ContentControl : Control
	{
		object m_Content;

		public object Content
		{
			get { return m_Content; }
			set
			{
				DetacheEnfant(m_Content as UIElement);
				m_Content = value;
				AttacheEnfant(value as UIElement);
			}
		}

		internal override IEnumerable<UIElement> EnfantsVisuels { get { UIElement e = m_Content as UIElement; if (e != null) yield return e; } }

		internal override Size TailleNaturelle()
		{
			string s = m_Content as string;
			if (s != null)
				return global::Phone.Host.TailleTexte(s, FontSize, Padding);
			return base.TailleNaturelle();
		}
	}

	public class Panel : FrameworkElement
	{
		public Panel() { Children = new UIElementCollection(this); }
		public UIElementCollection Children { get; private set; }
		public Brush Background { get; set; }
		internal override IEnumerable<UIElement> EnfantsVisuels { get { return Children; } }
		internal override bool bToucheSeul { get { return Background != null; } }
		internal override Size TailleNaturelle() { return global::Phone.Host.TailleEnfants(this); }
	}

	public class Canvas : Panel
	{
		public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));
		public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));
		public static readonly DependencyProperty ZIndexProperty = DependencyProperty.RegisterAttached("ZIndex", typeof(int), typeof(Canvas), new PropertyMetadata(0));

		public static double GetLeft(UIElement element) { return (double)element.GetValue(LeftProperty); }
		public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
		public static int GetZIndex(UIElement element) { return (int)element.GetValue(ZIndexProperty); }
		public static void SetZIndex(UIElement element, int value) { element.SetValue(ZIndexProperty, value); }

		/// <summary>Children sit at Canvas.Left/Top (plus their margin) with their own size.</summary>
		internal override void PlaceEnfants(double x, double y, double w, double h)
		{
			foreach (UIElement e in Children)
				global::Phone.Host.Place(e, x + GetLeft(e), y + GetTop(e), 0, 0, true);
		}

		internal override Size TailleNaturelle() { return new Size(0, 0); }
	}

	public sealed class RowDefinition : DependencyObject
	{
		public static readonly DependencyProperty HeightProperty =
			DependencyProperty.Register("Height", typeof(GridLength), typeof(RowDefinition), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
		public GridLength Height { get { return (GridLength)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
	}

	public sealed class ColumnDefinition : DependencyObject
	{
		public static readonly DependencyProperty WidthProperty =
			DependencyProperty.Register("Width", typeof(GridLength), typeof(ColumnDefinition), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
		public GridLength Width { get { return (GridLength)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
	}

	public sealed class RowDefinitionCollection : PresentationFrameworkCollection<RowDefinition> { }
	public sealed class ColumnDefinitionCollection : PresentationFrameworkCollection<ColumnDefinition> { }

	public class Grid : Panel
	{
		public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));
		public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), new PropertyMetadata(0));
		public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
		public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));

		public Grid()
		{
			RowDefinitions = new RowDefinitionCollection();
			ColumnDefinitions = new ColumnDefinitionCollection();
		}

		public RowDefinitionCollection RowDefinitions { get; private set; }
		public ColumnDefinitionCollection ColumnDefinitions { get; private set; }

		public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
		public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
		public static void SetRowSpan(FrameworkElement element, int value) { element.SetValue(RowSpanProperty, value); }
		public static void SetColumnSpan(FrameworkElement element, int value) { element.SetValue(ColumnSpanProperty, value); }

		/// <summary>Pixel rows and columns keep their size, auto ones get none, star ones share the rest.</summary>
		internal override void PlaceEnfants(double x, double y, double w, double h)
		{
			double[] largeurs = __Tailles(ColumnDefinitions.Select(c => c.Width).ToList(), w);
			double[] hauteurs = __Tailles(RowDefinitions.Select(r => r.Height).ToList(), h);
			foreach (UIElement e in Children)
			{
				int col = Math.Min((int)e.GetValue(ColumnProperty), largeurs.Length - 1);
				int lig = Math.Min((int)e.GetValue(RowProperty), hauteurs.Length - 1);
				int nCol = Math.Max(1, Math.Min((int)e.GetValue(ColumnSpanProperty), largeurs.Length - col));
				int nLig = Math.Max(1, Math.Min((int)e.GetValue(RowSpanProperty), hauteurs.Length - lig));
				global::Phone.Host.Place(e, x + largeurs.Take(col).Sum(), y + hauteurs.Take(lig).Sum(),
					largeurs.Skip(col).Take(nCol).Sum(), hauteurs.Skip(lig).Take(nLig).Sum(), false);
			}
		}

		/// <summary>
		/// In this stub an Auto row or column gets a size of zero, unlike Silverlight, which sizes
		/// it to its content.
		/// </summary>
		static double[] __Tailles(List<GridLength> definitions, double total)
		{
			if (definitions.Count == 0)
				return new double[] { total };
			double[] tailles = new double[definitions.Count];
			double fixe = definitions.Where(d => d.GridUnitType == GridUnitType.Pixel).Sum(d => d.Value);
			double etoiles = definitions.Where(d => d.GridUnitType == GridUnitType.Star).Sum(d => d.Value);
			for (int i = 0; i < tailles.Length; i++)
			{
				GridLength d = definitions[i];
				if (d.GridUnitType == GridUnitType.Pixel)
					tailles[i] = d.Value;
				else if (d.GridUnitType == GridUnitType.Star && etoiles > 0)
					tailles[i] = Math.Max(0, total - fixe) * d.Value / etoiles;
			}
			return tailles;
		}
	}

	/// <summary>The children one under the other.</summary>
	public class StackPanel : Panel
	{
		internal override void PlaceEnfants(double x, double y, double w, double h) { global::Phone.Host.Empile(Children, x, y, w); }
		internal override Size TailleNaturelle() { return global::Phone.Host.TailleEmpilee(Children); }
	}

	public sealed class TextBlock : FrameworkElement
	{
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));

		public TextBlock()
		{
			FontSize = 20;
			FontFamily = new FontFamily("Segoe WP");
			FontStyle = FontStyles.Normal;
			FontWeight = FontWeights.Normal;
		}

		public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value ?? ""); } }
		public TextAlignment TextAlignment { get; set; }
		public TextWrapping TextWrapping { get; set; }
		public FontFamily FontFamily { get; set; }
		public double FontSize { get; set; }
		public FontStyle FontStyle { get; set; }
		public FontWeight FontWeight { get; set; }
		public Brush Foreground { get; set; }
		public TextDecorationCollection TextDecorations { get; set; }
		public Thickness Padding { get; set; }

		internal override Size TailleNaturelle() { return global::Phone.Host.TailleTexte(Text, FontSize, Padding); }
	}

	public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

	public sealed class TextChangedEventArgs : RoutedEventArgs
	{
		internal TextChangedEventArgs(object source) { OriginalSource = source; }
	}

	public class TextBox : Control
	{
		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(""));

		int m_SelectionStart, m_SelectionLength;

		public TextBox()
		{
			Background = new SolidColorBrush(Color.FromArgb(0xBF, 0xFF, 0xFF, 0xFF));
		}

		/// <summary>A new text keeps the caret inside it and raises TextChanged.</summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set
			{
				string s = value ?? "";
				if (s == Text)
					return;
				SetValue(TextProperty, s);
				if (m_SelectionStart > s.Length)
					m_SelectionStart = s.Length;
				m_SelectionLength = Math.Min(m_SelectionLength, s.Length - m_SelectionStart);
				if (TextChanged != null)
					TextChanged(this, new TextChangedEventArgs(this));
			}
		}

		public int SelectionStart
		{
			get { return m_SelectionStart; }
			set { Select(value, m_SelectionLength); }
		}

		public int SelectionLength
		{
			get { return m_SelectionLength; }
			set { Select(m_SelectionStart, value); }
		}

		/// <summary>
		/// In this stub a start or length out of range is clamped, where Silverlight throws for a
		/// negative one.
		/// </summary>
		void Select(int start, int length)
		{
			int n = Text.Length;
			start = Math.Max(0, Math.Min(start, n));
			length = Math.Max(0, Math.Min(length, n - start));
			if (start == m_SelectionStart && length == m_SelectionLength)
				return;
			m_SelectionStart = start;
			m_SelectionLength = length;
			if (SelectionChanged != null)
				SelectionChanged(this, new RoutedEventArgs { OriginalSource = this });
		}

		public void SelectAll() { Select(0, Text.Length); }

		/// <summary>Typed text replaces the selection: the caret moves first, then TextChanged, then SelectionChanged.</summary>
		internal void InsereTexte(string s)
		{
			int debut = m_SelectionStart;
			string texte = Text.Substring(0, debut) + s + Text.Substring(debut + m_SelectionLength);
			m_SelectionStart = debut + s.Length;
			m_SelectionLength = 0;
			Text = texte;
			if (SelectionChanged != null)
				SelectionChanged(this, new RoutedEventArgs { OriginalSource = this });
		}

		public bool AcceptsReturn { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public TextWrapping TextWrapping { get; set; }
		public InputScope InputScope { get; set; }

		public event TextChangedEventHandler TextChanged;
		public event RoutedEventHandler SelectionChanged;

		/// <summary>The keyboard's backspace: removes the selection, or the character before the caret, as typing replaces it.</summary>
		internal void Efface()
		{
			if (m_SelectionLength == 0)
			{
				if (m_SelectionStart == 0)
					return;
				m_SelectionStart--;
				m_SelectionLength = 1;
			}
			InsereTexte("");
		}

		/// <summary>A touch on the box gives it the focus, with the caret at the end of its text.</summary>
		internal override void OnMouseLeftButtonDownClasse(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDownClasse(e);
			if (e.Handled || global::Phone.Host.bAFocus(this))
				return;
			Select(Text.Length, 0);
			Focus();
		}

		internal override bool bToucheSeul { get { return true; } }
		internal override Size TailleNaturelle() { return global::Phone.Host.TailleTexte(Text, FontSize, Padding); }
	}

	public sealed class Image : FrameworkElement
	{
		ImageSource m_Source;

		public Image() { Stretch = Stretch.Uniform; }

		/// <summary>ImageOpened follows (from the dispatcher) once the bitmap has its pixels.</summary>
		public ImageSource Source
		{
			get { return m_Source; }
			set
			{
				m_Source = value;
				BitmapSource b = value as BitmapSource;
				if (b != null)
					b.QuandOuvert(this);
			}
		}

		public Stretch Stretch { get; set; }

		public event EventHandler<RoutedEventArgs> ImageOpened;

		internal void LeveImageOpened() { if (ImageOpened != null) ImageOpened(this, new RoutedEventArgs { OriginalSource = this }); }

		internal override Size TailleNaturelle()
		{
			BitmapSource b = m_Source as BitmapSource;
			return b != null ? new Size(b.PixelWidth, b.PixelHeight) : new Size(0, 0);
		}
	}

	public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }

	public sealed class ScrollViewer : ContentControl
	{
		public ScrollViewer() { VerticalScrollBarVisibility = ScrollBarVisibility.Visible; }

		public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
		public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
		public double HorizontalOffset { get; private set; }
		public double VerticalOffset { get; private set; }

		// In a list box the vertical offset counts items, not pixels.
		internal bool m_bParItem;

		/// <summary>
		/// Only a negative offset is clamped here; Silverlight also keeps the offset within the
		/// scrollable extent.
		/// </summary>
		public void ScrollToVerticalOffset(double offset) { VerticalOffset = Math.Max(0, offset); }
		public void ScrollToHorizontalOffset(double offset) { HorizontalOffset = Math.Max(0, offset); }
		/// <summary>
		/// In this stub the body is empty, so nothing is measured again.
		/// </summary>
		public void InvalidateScrollInfo() { }

		/// <summary>The content keeps its own size and moves by the offsets.</summary>
		internal override void PlaceEnfants(double x, double y, double w, double h)
		{
			UIElement e = Content as UIElement;
			if (e == null)
				return;
			double dy = VerticalOffset;
			if (m_bParItem)
				dy = e.EnfantsVisuels.Take((int)VerticalOffset).Sum(i => global::Phone.Host.HauteurEmpilee(i));
			Size voulue = global::Phone.Host.TailleVoulue(e);
			global::Phone.Host.Place(e, x - HorizontalOffset, y - dy,
				HorizontalScrollBarVisibility == ScrollBarVisibility.Disabled ? w : Math.Max(w, voulue.Width),
				VerticalScrollBarVisibility == ScrollBarVisibility.Disabled ? h : Math.Max(h, voulue.Height), false);
		}
	}

	public sealed class ProgressBar : Control
	{
		public bool IsIndeterminate { get; set; }
	}

	public sealed class ItemCollection : PresentationFrameworkCollection<object>
	{
		readonly ItemsControl m_Proprietaire;
		internal ItemCollection(ItemsControl proprietaire) { m_Proprietaire = proprietaire; }
		internal override void OnAjout(object item) { m_Proprietaire.m_Panneau.AttacheEnfant(item as UIElement); }
		internal override void OnRetrait(object item) { m_Proprietaire.m_Panneau.DetacheEnfant(item as UIElement); }
		internal override void OnChange(NotifyCollectionChangedEventArgs e) { m_Proprietaire.ItemsChanged(e); }
	}

	/// <summary>The panel that stacks the items of an items control (its items are the panel's children).</summary>
	internal sealed class ItemsPresenter : Panel
	{
		readonly ItemsControl m_Proprietaire;
		internal ItemsPresenter(ItemsControl proprietaire) { m_Proprietaire = proprietaire; }
		/// <summary>
		/// In this stub only items that are elements are shown; Silverlight wraps any other item in
		/// a container and shows it, as a ListBox does with ListBoxItem.
		/// </summary>
		internal override IEnumerable<UIElement> EnfantsVisuels { get { return m_Proprietaire.Items.OfType<UIElement>(); } }
		internal override void PlaceEnfants(double x, double y, double w, double h) { global::Phone.Host.Empile(EnfantsVisuels, x, y, w); }
		internal override Size TailleNaturelle() { return global::Phone.Host.TailleEmpilee(EnfantsVisuels); }
	}

	/// <summary>Its items (elements) are stacked from top to bottom in a panel.</summary>
	public class ItemsControl : Control
	{
		internal readonly ItemsPresenter m_Panneau;

		public ItemsControl()
		{
			m_Panneau = new ItemsPresenter(this);
			AttacheEnfant(m_Panneau);
			Items = new ItemCollection(this);
		}

		public ItemCollection Items { get; private set; }

		protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e) { }

		internal virtual void ItemsChanged(NotifyCollectionChangedEventArgs e) { OnItemsChanged(e); }

		internal override IEnumerable<UIElement> EnfantsVisuels { get { yield return m_Panneau; } }
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	/// <summary>
	/// Unlike the platform's, these arguments carry no AddedItems or RemovedItems.
	/// </summary>
	public class SelectionChangedEventArgs : RoutedEventArgs
	{
	}

	/// <summary>
	/// Its template's ScrollViewer holds the items' panel and scrolls by items (VerticalOffset 3 shows the 4th item on
	/// top), as the phone's list box does.
	/// </summary>
	public class ListBox : Selector
	{
		readonly ScrollViewer m_Defilement = new ScrollViewer { m_bParItem = true };

		public ListBox()
		{
			DetacheEnfant(m_Panneau);
			m_Defilement.Content = m_Panneau;
			AttacheEnfant(m_Defilement);
		}

		internal override IEnumerable<UIElement> EnfantsVisuels { get { yield return m_Defilement; } }

		/// <summary>Scrolls the least that shows the item whole.</summary>
		public void ScrollIntoView(object item)
		{
			int n = Items.IndexOf(item);
			if (n < 0)
				return;
			global::Phone.Host.UpdateLayout();
			List<UIElement> elements = Items.OfType<UIElement>().ToList();
			int premier = (int)m_Defilement.VerticalOffset;
			if (n < premier || elements.Count != Items.Count)
			{
				m_Defilement.ScrollToVerticalOffset(n);
				return;
			}
			double hauteur = 0;
			for (int i = premier; i <= n; i++)
				hauteur += global::Phone.Host.HauteurEmpilee(elements[i]);
			while (hauteur > m_Defilement.m_Hauteur && premier < n)
				hauteur -= global::Phone.Host.HauteurEmpilee(elements[premier++]);
			m_Defilement.ScrollToVerticalOffset(premier);
		}
	}
}

namespace System.Windows.Controls.Primitives
{
	public abstract class ButtonBase : ContentControl
	{
		bool m_bEnfonce;

		public event RoutedEventHandler Click;

		protected virtual void OnClick()
		{
			if (Click != null)
				Click(this, new RoutedEventArgs { OriginalSource = this });
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (e.Handled || !IsEnabled)
				return;
			e.Handled = true;
			m_bEnfonce = true;
			Focus();
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			if (e.Handled)
				return;
			e.Handled = true;
			if (m_bEnfonce && IsEnabled)
			{
				m_bEnfonce = false;
				OnClick();
			}
			m_bEnfonce = false;
		}

		internal override bool bToucheSeul { get { return true; } }
	}

	public class ToggleButton : ButtonBase
	{
		bool? m_IsChecked = false;

		public bool IsThreeState { get; set; }

		public bool? IsChecked
		{
			get { return m_IsChecked; }
			set
			{
				if (m_IsChecked == value)
					return;
				m_IsChecked = value;
				RoutedEventHandler h = value == true ? Checked : value == false ? Unchecked : Indeterminate;
				if (h != null)
					h(this, new RoutedEventArgs { OriginalSource = this });
			}
		}

		public event RoutedEventHandler Checked;
		public event RoutedEventHandler Unchecked;
		public event RoutedEventHandler Indeterminate;

		/// <summary>A click moves on: unchecked, checked, then indeterminate when three-state.</summary>
		protected override void OnClick()
		{
			OnToggle();
			base.OnClick();
		}

		protected virtual void OnToggle()
		{
			if (m_IsChecked == true)
				IsChecked = IsThreeState ? (bool?)null : false;
			else
				IsChecked = m_IsChecked.HasValue;
		}
	}

	public abstract class Selector : ItemsControl
	{
		object m_Selection;

		public int SelectedIndex
		{
			get { return m_Selection == null ? -1 : Items.IndexOf(m_Selection); }
			set
			{
				if (value >= -1 && value < Items.Count)
					__Selectionne(value == -1 ? null : Items[value]);
			}
		}

		public event SelectionChangedEventHandler SelectionChanged;

		void __Selectionne(object item)
		{
			if (Equals(item, m_Selection))
				return;
			m_Selection = item;
			if (SelectionChanged != null)
				SelectionChanged(this, new SelectionChangedEventArgs { OriginalSource = this });
		}

		/// <summary>The selection follows its item; a removed item leaves no selection.</summary>
		internal override void ItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			if (m_Selection != null && !Items.Contains(m_Selection))
				__Selectionne(null);
			base.ItemsChanged(e);
		}

		/// <summary>A touch on an item selects it.</summary>
		internal override void OnMouseLeftButtonUpClasse(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUpClasse(e);
			for (UIElement x = e.OriginalSource as UIElement; x != null && x != this; x = x.m_Parent)
				if (x.m_Parent == m_Panneau)
				{
					__Selectionne(x);
					return;
				}
		}
	}
}

namespace System.Windows.Controls
{

	public class Button : ButtonBase
	{
	}

	public class CheckBox : ToggleButton
	{
	}

	/// <summary>Checking one clears the others of its group (the same GroupName, or the same parent when it has none).</summary>
	public class RadioButton : ToggleButton
	{
		public string GroupName { get; set; }

		protected override void OnToggle()
		{
			IsChecked = true;
		}

		internal void DecocheGroupe()
		{
			foreach (RadioButton r in global::Phone.Host.Tous<RadioButton>())
				if (r != this && (string.IsNullOrEmpty(GroupName) ? string.IsNullOrEmpty(r.GroupName) && r.m_Parent == m_Parent : r.GroupName == GroupName))
					r.IsChecked = false;
		}

		public RadioButton()
		{
			Checked += (s, e) => DecocheGroupe();
		}
	}
}
