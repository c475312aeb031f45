/*
 * Property manager of the captioned field: it answers position, size, state and visibility through
 * the base manager and maps the caption property onto the caption TextBlock. Every other property
 * goes to the client's manager once UIChampALibelle._SetZoneCliente has chained one. Position and
 * size writes are followed by the field's margin adjustments, and state changes recolour the
 * caption. Horizontal and vertical alignment read and write the caption's alignment.
 */
namespace GARRIRO.Interne.IHM.ChampALibelle
{
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	using GARRIRO.Interne.Constantes;
	using GARRIRO.Interne.Core;
	using GARRIRO.Interne.IHM.IHMCore;
	using GARRIRO.Interne.Util;
	using GARRIRO.Interne.Util.Couleur;
	using GARRIRO.MSG;
	using GARRIRO.Public.Core.Types;

	public class UIPropManager_ChampALibelle : UIPropManager
	{
		UIChampALibelle m_ChampALibelle;
		/// <summary>
		/// Client's property manager, set by UIChampALibelle._SetZoneCliente; while it is null,
		/// unhandled properties fail.
		/// </summary>
		public UIPropManagerBase UIPropManagerClient
		{
			get;
			set;
		}

		public UIPropManager_ChampALibelle( UIChampALibelle ControlALibelle )
			: base( ControlALibelle )
		{
			m_ChampALibelle = ControlALibelle;
		}

		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PropX:
				case WDObjet.EPROPRIETE.PropY:
				case WDObjet.EPROPRIETE.PropLargeur:
				case WDObjet.EPROPRIETE.PropHauteur:
				case WDObjet.EPROPRIETE.PropEtat:
				case WDObjet.EPROPRIETE.PropVisible:
					{
						return base._vbTryGetPropriete( eProp, out outValue );
					}
				case WDObjet.EPROPRIETE.PropLibelle:
					{
						outValue = new WDChaine( m_ChampALibelle.Libelle );
						return true;
					}
				// Any other property is read from the client's manager; without one the read fails
				// and yields null.
				default:
					{
						if ( UIPropManagerClient != null )
							return UIPropManagerClient.bTryGetPropriete( eProp, out outValue );

						outValue = null;
						return false;
					}
			}
		}

		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PropEtat:
					{
						// Returns true when the base rejects the state. When the base accepts it,
						// the client gets the same state and its result is returned, or true if
						// there is no client. Example: base true and client false give false.
						return !base._vbTrySetPropriete( eProp, newValue ) || UIPropManagerClient == null || UIPropManagerClient.bTrySetPropriete( eProp, newValue );
					}
				// Visibility is applied to this field only and is not forwarded to the client.
				case WDObjet.EPROPRIETE.PropVisible:
					{
						return base._vbTrySetPropriete( eProp, newValue );
					}
				case WDObjet.EPROPRIETE.PropLibelle:
					{
						// The value is formatted by UtilChaine before it becomes the caption text;
						// the client's manager is not called.
						m_ChampALibelle.Libelle = UtilChaine.s_FormatePropLibelle( newValue.GetString() );
						return true;
					}
				case WDObjet.EPROPRIETE.PropX:
				case WDObjet.EPROPRIETE.PropY:
					{
						// The margin offset is applied only after the base has accepted the new
						// position.
						if ( base._vbTrySetPropriete( eProp, newValue ) )
						{
							m_ChampALibelle.AjustePosition();
							return true;
						}
						return false;
					}
				case WDObjet.EPROPRIETE.PropLargeur:
				case WDObjet.EPROPRIETE.PropHauteur:
					{
						if ( base._vbTrySetPropriete( eProp, newValue ) )
						{
							m_ChampALibelle.AjusteTaille();
							return true;
						}
						return false;
					}
				default:
					{
						return UIPropManagerClient != null && UIPropManagerClient.bTrySetPropriete( eProp, newValue );
					}
			}
		}

		/// <summary>
		/// On the first state change the caption's current brush is cached, or null if it is not a
		/// SolidColorBrush, in which case the next call tries again. Grisé switches to the disabled
		/// brush, Actif and Inactif restore the cached one, and other states leave the caption as
		/// is. A caption colour set after the cache is filled is not the one restored.
		/// </summary>
		protected override void _vOnChangeEtat()
		{
			base._vOnChangeEtat();
			if ( m_CacheCouleurTexteLibelle == null )
				m_CacheCouleurTexteLibelle = m_ChampALibelle.CtrlLibelle.Foreground as SolidColorBrush;
			switch ( Etat )
			{
				case ChampEtat.Grisé:
					{
						m_ChampALibelle.CtrlLibelle.Foreground = UtilCouleur.SystemBrush.PhoneDisabledBrush;
						break;
					}
				case ChampEtat.Actif:
				case ChampEtat.Inactif:
					m_ChampALibelle.CtrlLibelle.Foreground = m_CacheCouleurTexteLibelle;
					break;
				default:
					break;
			}
		}
		SolidColorBrush m_CacheCouleurTexteLibelle = null;

		/// <summary>
		/// Maps the caption's alignment to 0 left, 1 center, 2 right and 3 stretch, and any other
		/// value to -1; _vSetCadrageHorizontal is the inverse and raises a fatal error for any
		/// other number.
		/// </summary>
		protected override int _vnGetCadrageHorizontal()
		{
			switch ( m_ChampALibelle.CtrlLibelle.HorizontalAlignment )
			{
				case HorizontalAlignment.Center: return 1;
				case HorizontalAlignment.Left: return 0;
				case HorizontalAlignment.Right: return 2;
				case HorizontalAlignment.Stretch: return 3;
				default:
					return -1;
			}
		}

		protected override void _vSetCadrageHorizontal( int nCadrageHorizontal )
		{
			switch ( nCadrageHorizontal )
			{
				case 1:
					m_ChampALibelle.CtrlLibelle.HorizontalAlignment = HorizontalAlignment.Center;
					return;
				case 0:
					m_ChampALibelle.CtrlLibelle.HorizontalAlignment = HorizontalAlignment.Left;
					return;
				case 2:
					m_ChampALibelle.CtrlLibelle.HorizontalAlignment = HorizontalAlignment.Right;
					return;
				case 3:
					m_ChampALibelle.CtrlLibelle.HorizontalAlignment = HorizontalAlignment.Stretch;
					return;
				default:
					{
						Erreur.ThrowFatal( ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageHorizontal, MSG.WL.CadrageHorizontal );
						break;
					}
			}
		}

		/// <summary>
		/// Same scheme vertically with 0 top, 1 center and 2 bottom; Stretch or any other value
		/// gives -1, and the setter raises a fatal error for any other number, so 3 is not accepted
		/// here.
		/// </summary>
		protected override int _vnGetCadrageVertical()
		{
			switch ( m_ChampALibelle.CtrlLibelle.VerticalAlignment )
			{
				case VerticalAlignment.Top: return 0;
				case VerticalAlignment.Center: return 1;
				case VerticalAlignment.Bottom: return 2;
				default:
					return -1;
			}
		}

		protected override void _vSetCadrageVertical( int nCadrageVertical )
		{
			switch ( nCadrageVertical )
			{
				case 0:
					m_ChampALibelle.CtrlLibelle.VerticalAlignment = VerticalAlignment.Top;
					return;
				case 1:
					m_ChampALibelle.CtrlLibelle.VerticalAlignment = VerticalAlignment.Center;
					return;
				case 2:
					m_ChampALibelle.CtrlLibelle.VerticalAlignment = VerticalAlignment.Bottom;
					return;
				default:
					{
						Erreur.ThrowFatal( ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageVertical, MSG.WL.CadrageVertical );
						break;
					}
			}
		}
	}
}
