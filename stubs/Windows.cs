// Stand-in for the phone platform: System.Windows (application, dependency objects, elements, value types).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
	public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

	public class PropertyMetadata
	{
		public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
		public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) { DefaultValue = defaultValue; PropertyChangedCallback = propertyChangedCallback; }
		public object DefaultValue { get; private set; }
		public PropertyChangedCallback PropertyChangedCallback { get; private set; }
	}

	/// <summary>
	/// Carries no OldValue, NewValue or Property in this stub, unlike Silverlight's, so a callback
	/// learns only which object changed.
	/// </summary>
	public class DependencyPropertyChangedEventArgs : EventArgs
	{
	}

	/// <summary>A property key: name, value type, owner and default value.</summary>
	public class DependencyProperty
	{
		static readonly List<DependencyProperty> s_Registered = new List<DependencyProperty>();

		internal string Name;
		internal Type PropertyType;
		internal Type OwnerType;
		internal PropertyMetadata Metadata;
		object m_Default;

		DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata)
		{
			Name = name; PropertyType = propertyType; OwnerType = ownerType; Metadata = metadata;
			m_Default = metadata != null ? metadata.DefaultValue : null;
			if (m_Default == null && propertyType.IsValueType)
				m_Default = Activator.CreateInstance(propertyType);
			lock (s_Registered) s_Registered.Add(this);
		}

		internal object DefaultValue { get { return m_Default; } }

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
		{
			return new DependencyProperty(name, propertyType, ownerType, typeMetadata);
		}

		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
		{
			return new DependencyProperty(name, propertyType, ownerType, defaultMetadata);
		}

		/// <summary>The property named so on this type or one of its bases (binding paths).</summary>
		internal static DependencyProperty Find(Type type, string name)
		{
			lock (s_Registered)
			{
				for (Type t = type; t != null; t = t.BaseType)
					foreach (DependencyProperty p in s_Registered)
						if (p.OwnerType == t && p.Name == name)
							return p;
			}
			return null;
		}
	}

	/// <summary>Keeps property values in a dictionary; bindings listen to the changes.</summary>
	public class DependencyObject
	{
		readonly Dictionary<DependencyProperty, object> m_Values = new Dictionary<DependencyProperty, object>();
		internal Dictionary<DependencyProperty, BindingExpression> m_Bindings;
		internal event Action<DependencyProperty, object> ValueChanged;

		public Dispatcher Dispatcher { get { return Deployment.s_Dispatcher; } }

		public object GetValue(DependencyProperty dp)
		{
			object v;
			lock (m_Values)
				if (m_Values.TryGetValue(dp, out v))
					return v;
			return dp.DefaultValue;
		}

		public void SetValue(DependencyProperty dp, object value)
		{
			// A local value replaces a binding on the same property.
			if (m_Bindings != null && m_Bindings.ContainsKey(dp))
				m_Bindings[dp].Detach();
			_SetValue(dp, value);
		}

		internal void _SetValue(DependencyProperty dp, object value)
		{
			object old = GetValue(dp);
			lock (m_Values)
				m_Values[dp] = value;
			if (Equals(old, value))
				return;
			if (dp.Metadata != null && dp.Metadata.PropertyChangedCallback != null)
				dp.Metadata.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs());
			Action<DependencyProperty, object> h = ValueChanged;
			if (h != null)
				h(dp, value);
		}
	}

	public enum Visibility { Visible, Collapsed }
	public enum HorizontalAlignment { Left, Center, Right, Stretch }
	public enum VerticalAlignment { Top, Center, Bottom, Stretch }
	public enum TextAlignment { Center, Left, Right, Justify }
	public enum TextWrapping { NoWrap = 1, Wrap = 2 }
	public enum GridUnitType { Auto, Pixel, Star }
	public enum MessageBoxButton { OK, OKCancel }
	public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2 }

	public struct Thickness
	{
		public Thickness(double uniformLength) : this() { Left = Top = Right = Bottom = uniformLength; }
		public Thickness(double left, double top, double right, double bottom) : this() { Left = left; Top = top; Right = right; Bottom = bottom; }
		public double Left { get; set; }
		public double Top { get; set; }
		public double Right { get; set; }
		public double Bottom { get; set; }
	}

	public struct Point
	{
		public Point(double x, double y) : this() { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public struct Size
	{
		public Size(double width, double height) : this() { Width = width; Height = height; }
		public double Width { get; set; }
		public double Height { get; set; }
		public static Size Empty { get { return new Size { Width = double.NegativeInfinity, Height = double.NegativeInfinity }; } }
		public static bool operator ==(Size a, Size b) { return a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(Size a, Size b) { return !(a == b); }
		public override bool Equals(object o) { return o is Size && (Size)o == this; }
		public override int GetHashCode() { return Width.GetHashCode() ^ Height.GetHashCode(); }
	}

	public struct Rect
	{
		public Rect(double x, double y, double width, double height) : this() { X = x; Y = y; Width = width; Height = height; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	public struct GridLength
	{
		public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
		public GridLength(double value, GridUnitType type) : this() { Value = value; GridUnitType = type; }
		public double Value { get; private set; }
		public GridUnitType GridUnitType { get; private set; }
		public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }
		public static bool operator ==(GridLength a, GridLength b) { return a.Value == b.Value && a.GridUnitType == b.GridUnitType; }
		public static bool operator !=(GridLength a, GridLength b) { return !(a == b); }
		public override bool Equals(object o) { return o is GridLength && (GridLength)o == this; }
		public override int GetHashCode() { return Value.GetHashCode(); }
	}

	public struct FontStyle
	{
		readonly int m_n;
		internal FontStyle(int n) { m_n = n; }
		public static bool operator ==(FontStyle a, FontStyle b) { return a.m_n == b.m_n; }
		public static bool operator !=(FontStyle a, FontStyle b) { return a.m_n != b.m_n; }
		public override bool Equals(object o) { return o is FontStyle && (FontStyle)o == this; }
		public override int GetHashCode() { return m_n; }
	}

	public static class FontStyles
	{
		public static FontStyle Normal { get { return new FontStyle(0); } }
		public static FontStyle Italic { get { return new FontStyle(1); } }
	}

	public struct FontWeight
	{
		readonly int m_n;
		internal FontWeight(int n) { m_n = n; }
		public static bool operator ==(FontWeight a, FontWeight b) { return a.Weight == b.Weight; }
		public static bool operator !=(FontWeight a, FontWeight b) { return a.Weight != b.Weight; }
		int Weight { get { return m_n == 0 ? 400 : m_n; } }
		public override bool Equals(object o) { return o is FontWeight && (FontWeight)o == this; }
		public override int GetHashCode() { return Weight; }
	}

	public static class FontWeights
	{
		public static FontWeight Normal { get { return new FontWeight(400); } }
		public static FontWeight Bold { get { return new FontWeight(700); } }
	}

	public sealed class TextDecorationCollection
	{
	}

	public static class TextDecorations
	{
		static readonly TextDecorationCollection s_Underline = new TextDecorationCollection();
		public static TextDecorationCollection Underline { get { return s_Underline; } }
	}

	public class RoutedEventArgs : EventArgs
	{
		public object OriginalSource { get; internal set; }
	}

	public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

	public class ExceptionRoutedEventArgs : RoutedEventArgs
	{
	}

	public class ApplicationUnhandledExceptionEventArgs : EventArgs
	{
		public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
		public Exception ExceptionObject { get; set; }
		public bool Handled { get; set; }
	}

	public class ResourceDictionary : DependencyObject
	{
		readonly Dictionary<object, object> m_Items = new Dictionary<object, object>();
		public object this[object key]
		{
			get { object v; return m_Items.TryGetValue(key, out v) ? v : null; }
			set { m_Items[key] = value; }
		}
	}

	/// <summary>The application object: its constructor makes it the current one.</summary>
	public class Application
	{
		public Application()
		{
			Current = this;
			Host = new SilverlightHost();
			Resources = new ResourceDictionary();
			__AjouteTheme(Resources);
		}

		public static Application Current { get; private set; }

		public SilverlightHost Host { get; private set; }

		public ResourceDictionary Resources { get; private set; }

		public UIElement RootVisual { get; set; }

		/// <summary>The services that get the application's lifetime events.</summary>
		public System.Collections.IList ApplicationLifetimeObjects { get; } = new List<object>();

		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		/// <summary>Raises UnhandledException; true when a handler marked it handled.</summary>
		internal bool RaiseUnhandledException(Exception ex)
		{
			EventHandler<ApplicationUnhandledExceptionEventArgs> h = UnhandledException;
			if (h == null)
				return false;
			ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(ex, false);
			h(this, e);
			return e.Handled;
		}

		/// <summary>The page parts are built in code: a page that has them (IComponentConnector) builds them here.</summary>
		public static void LoadComponent(object component, Uri resourceLocator)
		{
			// resourceLocator is ignored in this stub; the platform's LoadComponent loads the XAML
			// it names.
			System.Windows.Markup.IComponentConnector c = component as System.Windows.Markup.IComponentConnector;
			if (c != null)
				c.InitializeComponent();
		}

		/// <summary>A packaged file: looked up beside the application assembly; null when absent.</summary>
		public static StreamResourceInfo GetResourceStream(Uri uriResource)
		{
			string sChemin = global::Phone.Host.GetCheminRessource(uriResource);
			if (sChemin == null)
				return null;
			return new StreamResourceInfo(new MemoryStream(File.ReadAllBytes(sChemin)), null);
		}

		static void __AjouteTheme(ResourceDictionary r)
		{
			// Dark theme with the blue accent.
			AjouteCouleur(r, "PhoneBackground", Color.FromArgb(0xFF, 0x00, 0x00, 0x00));
			AjouteCouleur(r, "PhoneForeground", Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneContrastForeground", Color.FromArgb(0xFF, 0x00, 0x00, 0x00));
			AjouteCouleur(r, "PhoneContrastBackground", Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneAccent", Color.FromArgb(0xFF, 0x1B, 0xA1, 0xE2));
			AjouteCouleur(r, "PhoneDisabled", Color.FromArgb(0x66, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneTextSelection", Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneTextBoxForeground", Color.FromArgb(0xFF, 0x00, 0x00, 0x00));
			AjouteCouleur(r, "PhoneTextBox", Color.FromArgb(0xBF, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneTextBoxEditBackground", Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
			AjouteCouleur(r, "PhoneChrome", Color.FromArgb(0xFF, 0x1F, 0x1F, 0x1F));
			r["TransparentBrush"] = new SolidColorBrush(Color.FromArgb(0, 0xFF, 0xFF, 0xFF));
			r["PhoneDarkThemeVisibility"] = Visibility.Visible;
			r["PhoneLightThemeVisibility"] = Visibility.Collapsed;
		}

		static void AjouteCouleur(ResourceDictionary r, string sNom, Color c)
		{
			r[sNom + "Color"] = c;
			r[sNom + "Brush"] = new SolidColorBrush(c);
		}
	}

	public sealed class Deployment : DependencyObject
	{
		static readonly Deployment s_Current = new Deployment();
		public static Deployment Current { get { return s_Current; } }
		internal static readonly Dispatcher s_Dispatcher = new Dispatcher();
	}

	/// <summary>No dialog here: the text is printed and OK is the answer.</summary>
	public static class MessageBox
	{
		public static MessageBoxResult Show(string messageBoxText)
		{
			global::Phone.Host.Affiche("MessageBox: " + messageBoxText);
			return MessageBoxResult.OK;
		}

		/// <summary>
		/// button is ignored in this stub: OKCancel still answers OK, where the phone lets the user
		/// pick Cancel.
		/// </summary>
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
		{
			global::Phone.Host.Affiche("MessageBox: " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + messageBoxText);
			return MessageBoxResult.OK;
		}
	}

	public class VisualStateManager : DependencyObject
	{
	}
}

namespace System.Windows.Interop
{
	public sealed class SilverlightHost
	{
		internal SilverlightHost() { Content = new Content(); }
		public Content Content { get; private set; }
	}

	/// <summary>The portrait screen of the phone.</summary>
	public sealed class Content
	{
		public double ActualWidth { get { return global::Phone.Host.LargeurEcran; } }
		public double ActualHeight { get { return global::Phone.Host.HauteurEcran; } }
	}
}

namespace System.Windows.Markup
{
	/// <summary>A page whose named parts are created by code.</summary>
	public interface IComponentConnector
	{
		void InitializeComponent();
	}
}

namespace System.Windows.Resources
{
	public class StreamResourceInfo
	{
		/// <summary>
		/// contentType is dropped in this stub; the platform's class keeps it as ContentType.
		/// </summary>
		public StreamResourceInfo(Stream stream, string contentType) { Stream = stream; }
		public Stream Stream { get; private set; }
	}
}
