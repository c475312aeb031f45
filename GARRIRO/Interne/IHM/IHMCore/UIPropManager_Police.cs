/*
 * Adds the font properties (name, size, colour, bold, italic and underline) on top of the common
 * control properties, and reads and writes them on the element's FontControl. Every font case
 * returns false when the element has no FontControl, and underline also needs the control's
 * extended properties. Codes not listed here fall through to UIPropManager. Sizes pass between
 * logical units and pixels through the DPI helpers: one direction for reading and the reverse for
 * writing.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.Couleur;

namespace GARRIRO.Interne.IHM.IHMCore
{
	/// <summary>
	/// Gestion des propriétés "POLICE_*".
	/// 
	/// NOTE :
	///  * le type de ce manager dépend apparement de si l'UI a une propriéte de Police et si cette propriété est Braguette ou Virtual 
	/// (ex pour le clavier ce n'est pas le cas car il a des polices braguettes et virtuelles, et c'est le virtual qui gère!!)
	/// 
	/// </summary>
	public class UIPropManager_Police : UIPropManager
	{
		/// <summary>
		/// False when the element exposes no font control; each font case checks this before
		/// touching FontControl.
		/// </summary>
		protected bool _bProprietePoliceDispo
		{
			get
			{
				return m_UIElement.FontControl != null;
			}
		}

		public UIPropManager_Police( IUIControlPourPropriete uiElem )
			: base( uiElem )
		{
		}

		#region API PUBLIQUE

		#endregion //API PUBLIQUE

		#region "Helper" virtuels

		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			switch( eProp )
			{
				case WDObjet.EPROPRIETE.PropPoliceNom:
					if( _bProprietePoliceDispo )
					{
						outValue = new WDChaine( m_UIElement.FontControl.FontFamily.Source );
						return true;
					}
					outValue = null;
					return false;

				case WDObjet.EPROPRIETE.PropPoliceTaille:
					if( _bProprietePoliceDispo )
					{
						// FontSize is in pixels, so it is converted to the logical unit the
						// properties use; the setter applies the reverse conversion.
						outValue = new WDEntier( DPI.s_dPolicePixel2UniteLogique( m_UIElement.FontControl.FontSize ) );
						return true;
					}
					outValue = null;
					return false;

				case WDObjet.EPROPRIETE.PropCouleur:
					if( _bProprietePoliceDispo )
					{
						// Only a solid foreground gives one colour to return as RGB; any other
						// brush makes the colour unreadable.
						if( m_UIElement.FontControl.Foreground is System.Windows.Media.SolidColorBrush )
						{
							outValue = new WDEntier( (int) UtilCouleur.s_Color2RGB( ( (System.Windows.Media.SolidColorBrush) m_UIElement.FontControl.Foreground ).Color ) );
							return true;
						}
						// Sinon on ne sait gerer pour l'instant
						outValue = null;
						return false;
					}
					outValue = null;
					return false;

				case WDObjet.EPROPRIETE.PropPoliceGras:
					if( _bProprietePoliceDispo )
					{
						// Only Bold reads as true, so weights such as SemiBold or Black read as
						// false.
						outValue = new WDBooleen( m_UIElement.FontControl.FontWeight == System.Windows.FontWeights.Bold );
						return true;
					}
					outValue = null;
					return false;

				case WDObjet.EPROPRIETE.PropPoliceItalique:
					if( _bProprietePoliceDispo )
					{
						outValue = new WDBooleen( m_UIElement.FontControl.FontStyle == System.Windows.FontStyles.Italic );
						return true;
					}
					outValue = null;

					return false;

				case WDObjet.EPROPRIETE.PropPoliceSouligne:
					// Underline is handled only when the font control also reports
					// bProprieteEtenduesDispo; otherwise it can be neither read nor written.
					if( _bProprietePoliceDispo && m_UIElement.FontControl.bProprieteEtenduesDispo )
					{
						outValue = new WDBooleen( m_UIElement.FontControl.TextDecorations == System.Windows.TextDecorations.Underline );
						return true;
					}
					outValue = null;
					return false;
			}

			// Position, size, state and the other common codes go to UIPropManager, which returns
			// false for any code it does not handle either.
			return base._vbTryGetPropriete( eProp, out outValue );
		}

		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue )
		{
			switch( eProp )
			{
				case WDObjet.EPROPRIETE.PropPoliceNom:
					if( _bProprietePoliceDispo )
					{
						m_UIElement.FontControl.FontFamily = new System.Windows.Media.FontFamily( newValue.GetString() );
						return true;
					}
					return false;

				case WDObjet.EPROPRIETE.PropPoliceTaille:
					if( _bProprietePoliceDispo )
					{
						m_UIElement.FontControl.FontSize = DPI.s_dPoliceUniteLogique2Pixel( newValue.GetDouble() );
						return true;
					}
					return false;

				case WDObjet.EPROPRIETE.PropCouleur:
					if( _bProprietePoliceDispo )
					{
						// The Automatique ID yields the foreground brush from _vGetBrushAuto;
						// other values become RGB brushes.
						m_UIElement.FontControl.Foreground = _GetBrushFromID( (uint) newValue.GetInt(), eProp );
						return true;
					}
					return false;

				case WDObjet.EPROPRIETE.PropPoliceGras:
					if( _bProprietePoliceDispo )
					{
						// False writes Normal, so any other weight set earlier is lost.
						m_UIElement.FontControl.FontWeight = newValue.GetBool() ?
						System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
						return true;
					}
					return false;

				case WDObjet.EPROPRIETE.PropPoliceItalique:
					if( _bProprietePoliceDispo )
					{
						m_UIElement.FontControl.FontStyle = newValue.GetBool() ?
						System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
						return true;
					}
					return false;

				case WDObjet.EPROPRIETE.PropPoliceSouligne:
					if( _bProprietePoliceDispo && m_UIElement.FontControl.bProprieteEtenduesDispo )
					{
						// False writes null, which clears every decoration, not only the
						// underline.
						m_UIElement.FontControl.TextDecorations = newValue.GetBool() ? System.Windows.TextDecorations.Underline : null;
						return true;
					}
					return false;
			}

			return base._vbTrySetPropriete( eProp, newValue );
		}

		#endregion
	}
}
