// Stand-in for the phone platform: System.Windows.UIElement and FrameworkElement (tree, layout results, routed events).
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
	public class UIElement : DependencyObject
	{
		public static readonly DependencyProperty VisibilityProperty =
			DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));

		// Filled by the host: parent in the tree, place on the screen after the last layout pass.
		internal UIElement m_Parent;
		internal double m_X, m_Y, m_Largeur, m_Hauteur;
		internal bool m_bCharge;
		internal Size? m_TailleArrange;

		public Visibility Visibility
		{
			get { return (Visibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
		}

		public bool IsHitTestVisible { get; set; } = true;

		public Transform RenderTransform { get; set; }
		public Point RenderTransformOrigin { get; set; }
		public Geometry Clip { get; set; }

		/// <summary>Maps points of this element to points of the other (offsets of the last layout pass).</summary>
		public GeneralTransform TransformToVisual(UIElement visual)
		{
			global::Phone.Host.UpdateLayout();
			// Only the layout offsets are subtracted. Unlike the platform, this ignores the
			// RenderTransform of either element.
			double dx = m_X - (visual != null ? visual.m_X : 0);
			double dy = m_Y - (visual != null ? visual.m_Y : 0);
			return new TranslateTransform { X = dx, Y = dy };
		}

		public void UpdateLayout()
		{
			global::Phone.Host.UpdateLayout();
		}

		public event MouseButtonEventHandler MouseLeftButtonDown;
		public event MouseButtonEventHandler MouseLeftButtonUp;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseEnter;
		public event MouseEventHandler MouseLeave;
		public event RoutedEventHandler GotFocus;
		public event RoutedEventHandler LostFocus;
		public event KeyEventHandler KeyDown;

		/// <summary>The children in the tree (panel children, content, items).</summary>
		internal virtual IEnumerable<UIElement> EnfantsVisuels { get { yield break; } }

		/// <summary>Can be hit by itself (not only through its children).</summary>
		internal virtual bool bToucheSeul { get { return true; } }

		/// <summary>Size when no Width/Height is set and nothing stretches it.</summary>
		internal virtual Size TailleNaturelle() { return new Size(0, 0); }

		/// <summary>Places the children inside the given box (screen coordinates).</summary>
		internal virtual void PlaceEnfants(double x, double y, double w, double h)
		{
			foreach (UIElement e in EnfantsVisuels)
				global::Phone.Host.Place(e, x, y, w, h, false);
		}

		internal void AttacheEnfant(UIElement e)
		{
			if (e != null)
				e.m_Parent = this;
		}

		internal void DetacheEnfant(UIElement e)
		{
			if (e != null && e.m_Parent == this)
				e.m_Parent = null;
		}

		// Class handlers (the On... overrides of controls) run before the instance handlers.
		internal virtual void OnMouseLeftButtonDownClasse(MouseButtonEventArgs e) { }
		internal virtual void OnMouseLeftButtonUpClasse(MouseButtonEventArgs e) { }
		internal virtual void OnKeyDownClasse(KeyEventArgs e) { }

		internal void LeveMouseLeftButtonDown(MouseButtonEventArgs e) { OnMouseLeftButtonDownClasse(e); if (!e.Handled && MouseLeftButtonDown != null) MouseLeftButtonDown(this, e); }
		internal void LeveMouseLeftButtonUp(MouseButtonEventArgs e) { OnMouseLeftButtonUpClasse(e); if (!e.Handled && MouseLeftButtonUp != null) MouseLeftButtonUp(this, e); }
		internal void LeveMouseEnter(MouseEventArgs e) { if (MouseEnter != null) MouseEnter(this, e); }
		internal void LeveMouseLeave(MouseEventArgs e) { if (MouseLeave != null) MouseLeave(this, e); }
		internal void LeveKeyDown(KeyEventArgs e) { OnKeyDownClasse(e); if (!e.Handled && KeyDown != null) KeyDown(this, e); }
		internal void LeveGotFocus(RoutedEventArgs e) { if (GotFocus != null) GotFocus(this, e); }
		internal void LeveLostFocus(RoutedEventArgs e) { if (LostFocus != null) LostFocus(this, e); }
	}

	public class FrameworkElement : UIElement
	{
		public static readonly DependencyProperty WidthProperty =
			DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty HeightProperty =
			DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty MarginProperty =
			DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), null);

		public double Width
		{
			get { return (double)GetValue(WidthProperty); }
			set { SetValue(WidthProperty, value); }
		}

		public double Height
		{
			get { return (double)GetValue(HeightProperty); }
			set { SetValue(HeightProperty, value); }
		}

		public Thickness Margin
		{
			get { return (Thickness)GetValue(MarginProperty); }
			set { SetValue(MarginProperty, value); }
		}

		public double ActualWidth { get { return m_Largeur; } }
		public double ActualHeight { get { return m_Hauteur; } }

		public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Stretch;
		public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Stretch;

		public string Name { get; set; }

		public event RoutedEventHandler Loaded;
		public event EventHandler LayoutUpdated;

		/// <summary>The element of this subtree with that name (the page parts are built in code).</summary>
		public object FindName(string name)
		{
			return __Cherche(this, name);
		}

		static FrameworkElement __Cherche(UIElement e, string name)
		{
			FrameworkElement fe = e as FrameworkElement;
			if (fe != null && fe.Name == name)
				return fe;
			foreach (UIElement enfant in e.EnfantsVisuels)
			{
				FrameworkElement r = __Cherche(enfant, name);
				if (r != null)
					return r;
			}
			return null;
		}

		public BindingExpressionBase SetBinding(DependencyProperty dp, Binding binding)
		{
			return new BindingExpression(this, dp, binding);
		}

		protected virtual Size ArrangeOverride(Size finalSize)
		{
			return finalSize;
		}

		internal Size Arrange(Size s) { return ArrangeOverride(s); }

		internal void LeveLoaded() { if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this }); }
		internal void LeveLayoutUpdated() { if (LayoutUpdated != null) LayoutUpdated(this, EventArgs.Empty); }
	}
}
