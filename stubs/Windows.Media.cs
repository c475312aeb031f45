// Stand-in for the phone platform: System.Windows.Media (colours, brushes, fonts, transforms, the visual tree).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System.Windows.Media
{
	public struct Color
	{
		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }

		public static bool operator ==(Color c1, Color c2) { return c1.A == c2.A && c1.R == c2.R && c1.G == c2.G && c1.B == c2.B; }
		public static bool operator !=(Color c1, Color c2) { return !(c1 == c2); }
		public override bool Equals(object o) { return o is Color && (Color)o == this; }
		public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
	}

	public abstract class Brush : DependencyObject
	{
	}

	public sealed class SolidColorBrush : Brush
	{
		public SolidColorBrush() { }
		public SolidColorBrush(Color color) { Color = color; }
		public Color Color { get; set; }
		public override string ToString() { return Color.ToString(); }
	}

	public class FontFamily
	{
		public FontFamily(string familyName) { Source = familyName; }
		public string Source { get; private set; }
		public override string ToString() { return Source; }
	}

	public enum Stretch { None, Fill, Uniform, UniformToFill }

	public abstract class ImageSource : DependencyObject
	{
	}

	public abstract class Geometry : DependencyObject
	{
	}

	public sealed class RectangleGeometry : Geometry
	{
		public Rect Rect { get; set; }
	}

	public abstract class GeneralTransform : DependencyObject
	{
		public Point Transform(Point point)
		{
			Point resultat;
			TryTransform(point, out resultat);
			return resultat;
		}

		public abstract bool TryTransform(Point inPoint, out Point outPoint);
	}

	public abstract class Transform : GeneralTransform
	{
	}

	public sealed class TranslateTransform : Transform
	{
		public double X { get; set; }
		public double Y { get; set; }
		public override bool TryTransform(Point inPoint, out Point outPoint) { outPoint = new Point(inPoint.X + X, inPoint.Y + Y); return true; }
	}

	public sealed class ScaleTransform : Transform
	{
		public ScaleTransform() { ScaleX = 1; ScaleY = 1; }
		public double ScaleX { get; set; }
		public double ScaleY { get; set; }
		public double CenterX { get; set; }
		public double CenterY { get; set; }
		public override bool TryTransform(Point inPoint, out Point outPoint)
		{
			outPoint = new Point(CenterX + (inPoint.X - CenterX) * ScaleX, CenterY + (inPoint.Y - CenterY) * ScaleY);
			return true;
		}
	}

	public sealed class MatrixTransform : Transform
	{
		/// <summary>
		/// This stub has no Matrix and returns the point unchanged, unlike the platform, whose
		/// MatrixTransform applies its matrix.
		/// </summary>
		public override bool TryTransform(Point inPoint, out Point outPoint) { outPoint = inPoint; return true; }
	}

	public sealed class TransformCollection : PresentationFrameworkCollection<Transform>
	{
	}

	public sealed class TransformGroup : Transform
	{
		public TransformGroup() { Children = new TransformCollection(); }
		public TransformCollection Children { get; set; }
		public override bool TryTransform(Point inPoint, out Point outPoint)
		{
			outPoint = inPoint;
			foreach (Transform t in Children)
				t.TryTransform(outPoint, out outPoint);
			return true;
		}
	}

	public static class VisualTreeHelper
	{
		public static DependencyObject GetParent(DependencyObject reference)
		{
			UIElement e = reference as UIElement;
			return e != null ? e.m_Parent : null;
		}

		public static int GetChildrenCount(DependencyObject reference)
		{
			UIElement e = reference as UIElement;
			return e != null ? e.EnfantsVisuels.Count() : 0;
		}

		public static DependencyObject GetChild(DependencyObject reference, int childIndex)
		{
			return ((UIElement)reference).EnfantsVisuels.ElementAt(childIndex);
		}

		/// <summary>The visible, hit-test-visible elements of the subtree under the point, top-most first.</summary>
		public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
		{
			global::Phone.Host.UpdateLayout();
			List<UIElement> liste = new List<UIElement>();
			global::Phone.Host.ElementsSous(subtree, intersectingPoint, liste);
			return liste;
		}
	}
}
