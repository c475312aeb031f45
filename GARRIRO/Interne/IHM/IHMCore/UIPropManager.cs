/*
 * Reads and writes a control's common properties (position, size, visibility, state, alignment,
 * background colour and z-order) by mapping each property code onto the WPF controls of the
 * wrapped element. The base class's bTryGetPropriete and bTrySetPropriete run these overrides on
 * the UI thread, marshalling the call when needed. A false result means the code is not handled
 * here, so subclasses can try their own cases first and fall back to these.
 */
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.MSG;
using GARRIRO.Interne.Util.Couleur;
using GARRIRO.Public.IHM.IHMCore;

namespace GARRIRO.Interne.IHM.IHMCore
{
	/// <summary>
	/// Gestion des propriété des controles
	/// </summary>
	public class UIPropManager : UIPropManagerBase
	{
		#region _New

		/// <summary>
		/// The element is checked with Throw.IfNull before it is stored, and every override below
		/// dereferences m_UIElement without testing it again.
		/// </summary>
		public UIPropManager( IUIControlPourPropriete uiElem )
		{
			Util.Throw.IfNull( uiElem );
			m_UIElement = uiElem;
		}

		#endregion //_New

		#region API PUBLIQUE

		#endregion //API PUBLIQUE

		#region Traitement virtuels

		/// <summary>
		/// Position, size, visibility and z-order act on TopMostControl, alignment acts on
		/// MainControl, and background colour acts on BackgroundControl, so one element can spread
		/// these roles over different controls.
		/// </summary>
		protected IUIControlPourPropriete m_UIElement;

		// Note : pas très beau mais c'est pour gain de perf (éviter le filtrage systématique de la machine d'état)
		protected override bool _vbTryGetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue )
		{
			// Each handled case builds a new WD value from the live control and returns true; an
			// unhandled code reaches the end with a null value and false.
			switch( eProp )
			{
				case WDObjet.EPROPRIETE.PropX:
					outValue = new WDEntier( m_UIElement.TopMostControl.Margin.Left );
					return true;

				case WDObjet.EPROPRIETE.PropY:
					outValue = new WDEntier( m_UIElement.TopMostControl.Margin.Top );
					return true;

				case WDObjet.EPROPRIETE.PropLargeur:
					outValue = new WDEntier( m_UIElement.TopMostControl.LargeurManipulable );
					return true;

				case WDObjet.EPROPRIETE.PropHauteur:
					outValue = new WDEntier( m_UIElement.TopMostControl.HauteurManipulable );
					return true;

				case WDObjet.EPROPRIETE.PropVisible:
					// Only Visible reads as true; both Hidden and Collapsed read as false.
					outValue = new WDBooleen( m_UIElement.TopMostControl.Visibility == System.Windows.Visibility.Visible );
					return true;

				case WDObjet.EPROPRIETE.PropEtat:
					outValue = new WDEntier( (int) Etat );
					return true;

				case WDObjet.EPROPRIETE.PropCadrageHorizontal:
					outValue = new WDEntier( _vnGetCadrageHorizontal() );
					return true;

				case WDObjet.EPROPRIETE.PropCadrageVertical:
					outValue = new WDEntier( _vnGetCadrageVertical() );
					return true;

				case WDObjet.EPROPRIETE.PropCouleurFond:
				{
					var backgroundCtrl = m_UIElement.BackgroundControl;
					// Only a solid brush has a single colour to convert, so a gradient or image
					// brush, or a missing background control, makes the property unreadable.
					if( backgroundCtrl != null && backgroundCtrl.Background is System.Windows.Media.SolidColorBrush )
					{
						outValue = new WDEntier( (int) UtilCouleur.s_Color2RGB( ( (System.Windows.Media.SolidColorBrush) m_UIElement.BackgroundControl.Background ).Color ) );
						return true;
					}

					outValue = null;
					return false;
				}

				case WDObjet.EPROPRIETE.PropAltitude:
				{
					outValue = WDObjet.Create( System.Windows.Controls.Canvas.GetZIndex( this.m_UIElement.TopMostControl ) );
					return true;
				}
			}

			outValue = null;
			return false;
		}

		protected override bool _vbTrySetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue )
		{
			switch( eProp )
			{
				case WDObjet.EPROPRIETE.PropX:
				{
					// Margin is a Thickness struct, so it is copied, changed and written back;
					// changing Left on the copy alone would not reach the control.
					var margin = m_UIElement.TopMostControl.Margin; margin.Left = newValue.GetDouble(); m_UIElement.TopMostControl.Margin = margin;
					return true;
				}

				case WDObjet.EPROPRIETE.PropY:
				{
					var margin = m_UIElement.TopMostControl.Margin; margin.Top = newValue.GetDouble(); m_UIElement.TopMostControl.Margin = margin;
					return true;
				}

				case WDObjet.EPROPRIETE.PropLargeur:
					m_UIElement.TopMostControl.LargeurManipulable = newValue.GetDouble();
					return true;

				case WDObjet.EPROPRIETE.PropHauteur:
					m_UIElement.TopMostControl.HauteurManipulable = newValue.GetDouble();
					return true;

				case WDObjet.EPROPRIETE.PropEtat:
					{
						var eNouvelEtat = (ChampEtat) newValue.GetInt();
						// The Etat setter runs the shared change processing and raises
						// PropEtatChanged, so this happens only when the state really changes.
						if( Etat != eNouvelEtat )
						{
							Etat = eNouvelEtat;
							_vOnChangeEtat();
						}
					}
					return true;

				case WDObjet.EPROPRIETE.PropCadrageHorizontal:
					_vSetCadrageHorizontal( newValue.GetInt() );
					return true;

				case WDObjet.EPROPRIETE.PropCadrageVertical:
					_vSetCadrageVertical( newValue.GetInt() );
					return true;

				case WDObjet.EPROPRIETE.PropCouleurFond:
					// The integer is read as a colour ID: the Automatique ID becomes the brush
					// from _vGetBrushAuto and any other value becomes an RGB brush; reading the
					// property back gives the brush's RGB, not the ID.
					m_UIElement.BackgroundControl.Background = _GetBrushFromID( (uint) newValue.GetInt(), eProp );
					return true;

				case WDObjet.EPROPRIETE.PropVisible:
					// False collapses the control, which also frees its layout space.
					m_UIElement.TopMostControl.Visibility = newValue.GetBool() ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
					return true;

				case WDObjet.EPROPRIETE.PropAltitude:
				{
					System.Windows.Controls.Canvas.SetZIndex( this.m_UIElement.TopMostControl, newValue.GetInt() );
					return true;
				}
			}

			// Sinon on ne gere pas
			return false;
		}

		//On a besoin de ces méthodes pour le paramétrage
		protected virtual int _vnGetCadrageHorizontal()
		{
			// Alignment codes are Left 0, Center 1, Right 2 and Stretch 3, so a right-aligned
			// control reads 2; any other value reads -1.
			switch(m_UIElement.MainControl.HorizontalAlignment)
			{
				case System.Windows.HorizontalAlignment.Center:
					return 1;

				case System.Windows.HorizontalAlignment.Left:
					return 0;

				case System.Windows.HorizontalAlignment.Right:
					return 2;

				case System.Windows.HorizontalAlignment.Stretch:
					return 3;
			}
			return -1;
		}

		protected virtual void _vSetCadrageHorizontal( int nCadrageHorizontal )
		{
			switch( nCadrageHorizontal )
			{
				case 1:
					m_UIElement.MainControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
					break;

				case 0:
					m_UIElement.MainControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
					break;

				case 2:
					m_UIElement.MainControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
					break;

				case 3:
					m_UIElement.MainControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
					break;

				default:
					// Any code outside 0 to 3, such as 5, is reported through Erreur.ThrowFatal
					// with VALEUR_PROPRIETE_INVALIDE, the value and the property name.
					Erreur.ThrowFatal( ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageHorizontal, MSG.WL.CadrageHorizontal );
					return;
			}
		}

		protected virtual int _vnGetCadrageVertical()
		{
			// Vertical codes are Top 0, Center 1 and Bottom 2. There is no Stretch code, so a
			// Stretch alignment reads as -1 and setting 3 falls to the error branch.
			switch(m_UIElement.MainControl.VerticalAlignment)
			{
				case System.Windows.VerticalAlignment.Bottom:
					return 2;

				case System.Windows.VerticalAlignment.Center:
					return 1;

				case System.Windows.VerticalAlignment.Top:
					return 0;
			}
			return -1;
		}

		protected virtual void _vSetCadrageVertical( int nCadrageVertical )
		{
			switch( nCadrageVertical )
			{
				case 2:
					m_UIElement.MainControl.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
					break;

				case 0:
					m_UIElement.MainControl.VerticalAlignment = System.Windows.VerticalAlignment.Top;
					break;

				case 1:
					m_UIElement.MainControl.VerticalAlignment = System.Windows.VerticalAlignment.Center;
					break;

				default:
					Erreur.ThrowFatal( ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageVertical, MSG.WL.CadrageVertical );
					return;
			}
		}

		protected override void _vOnChangeEtat()
		{
			// Only Actif and Inactif change the enabled flag of the top-most control; any other
			// state leaves it as it is.
			switch (Etat)
			{
				case ChampEtat.Actif:
					UtilIHMCore.SetEnabled( m_UIElement.TopMostControl, true );
					break;

				case ChampEtat.Inactif:
					UtilIHMCore.SetEnabled( m_UIElement.TopMostControl, false );
					break;
			}
		}

		#endregion
	}
}
