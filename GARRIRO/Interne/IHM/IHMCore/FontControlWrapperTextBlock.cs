/*
 * Exposes a TextBlock through IFontControl, forwarding each font, foreground, visibility and
 * alignment property to it; it reports extended properties as available and also forwards
 * TextDecorations, so callers that check bProprieteEtenduesDispo can set decorations through it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARRIRO.Interne.IHM.IHMCore
{
	// Classe permettant d'interfacer les methodes de la classe FontControl UIElement avec un TextBlock
	public class FontControlWrapperTextBlock : IFontControl
	{
		/// <summary>
		/// The wrapped text block is never null-checked, so a null argument surfaces only when a
		/// property is first read or written.
		/// </summary>
		TextBlock m_TextBlock;

		public FontControlWrapperTextBlock( TextBlock tb )
		{
			m_TextBlock = tb;
		}

		public FontFamily FontFamily{ get {return m_TextBlock.FontFamily;} set { m_TextBlock.FontFamily = value; }}
		public double FontSize {get {return m_TextBlock.FontSize;} set { m_TextBlock.FontSize = value; }}
		public FontStyle FontStyle {get {return m_TextBlock.FontStyle;}	set { m_TextBlock.FontStyle = value; }}
		public FontWeight FontWeight {get {return m_TextBlock.FontWeight;} set { m_TextBlock.FontWeight = value; }}
		public Brush Foreground	{get { return m_TextBlock.Foreground; } set { m_TextBlock.Foreground = value; }	}
		public Visibility Visibility {get { return m_TextBlock.Visibility;	} set { m_TextBlock.Visibility = value; }}
		public HorizontalAlignment HorizontalAlignment	{ get { return m_TextBlock.HorizontalAlignment; } set { m_TextBlock.HorizontalAlignment = value; }}
		public VerticalAlignment VerticalAlignment {get { return m_TextBlock.VerticalAlignment;	} set { m_TextBlock.VerticalAlignment = value; }}

		/// <summary>
		/// True means the TextDecorations property below is backed by the TextBlock.
		/// </summary>
		public bool bProprieteEtenduesDispo	{ get { return true; } }
		public TextDecorationCollection TextDecorations	{ get { return m_TextBlock.TextDecorations;	} set { m_TextBlock.TextDecorations = value; } }

	}
}
