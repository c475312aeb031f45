/*
 * Exposes a Control through IFontControl: each font, foreground, visibility and alignment property
 * reads and writes straight through to the wrapped control, while extended properties are reported
 * unavailable and text decorations are not carried.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARRIRO.Interne.IHM.IHMCore
{
	// Classe permettant d'interfacer les methodes de la classe FontControl UIElement avec un Control
	public class FontControlWrapperControl : IFontControl
	{
		/// <summary>
		/// The wrapped control is never null-checked, so a null passed to the constructor fails
		/// only on the first property access.
		/// </summary>
		Control m_Control;

		public FontControlWrapperControl( Control ctrl )
		{
			m_Control = ctrl;
		}

		public FontFamily FontFamily{ get {return m_Control.FontFamily;} set { m_Control.FontFamily = value; }}
		public double FontSize {get {return m_Control.FontSize;} set { m_Control.FontSize = value; }}
		public FontStyle FontStyle {get {return m_Control.FontStyle;} set { m_Control.FontStyle = value; }}
		public FontWeight FontWeight {get {return m_Control.FontWeight;} set { m_Control.FontWeight = value; }}
		public Brush Foreground	{ get { return m_Control.Foreground; } set { m_Control.Foreground = value; } }
		public Visibility Visibility {get { return m_Control.Visibility; } set { m_Control.Visibility = value; }}
		public HorizontalAlignment HorizontalAlignment {get { return m_Control.HorizontalAlignment;	} set { m_Control.HorizontalAlignment = value; }}
		public VerticalAlignment VerticalAlignment {get { return m_Control.VerticalAlignment;	} set { m_Control.VerticalAlignment = value; }}

		public bool bProprieteEtenduesDispo	{ get { return false ; } }
		/// <summary>
		/// Always reads as null, and any value assigned is discarded.
		/// </summary>
		public TextDecorationCollection TextDecorations	{ get { return null ; } set {} }

	}
}
