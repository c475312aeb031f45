/*
 * Maps an option's Valeur and TroisEtats properties onto its check box and passes every other
 * property to the UIPropManager_Option base. Reads give a boolean, or the integer -1 for the
 * indeterminate state. Writes accept -1 only when the box is three-state.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Accès aux propriétés de la case à cocher d'une option de l'interrupteur.
	/// </summary>
	internal partial class CheckBoxPropertyBridge : UIPropManager_Option
	{
		InterrupteurOption m_uiElement;

		public CheckBoxPropertyBridge( InterrupteurOption uiElem ) : base( uiElem )
		{
			m_uiElement = uiElem;
		}

		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PropValeur:
					bool? etat = m_uiElement.GetCheckBox().IsChecked;
					// A null IsChecked is the indeterminate state, so it is reported as -1 rather
					// than a boolean; a caller therefore sees True, False or -1.
					if ( etat.HasValue )
					{
						outValue = new WDBooleen( etat.Value );
					}
					else
					{
						// Etat indéterminé
						outValue = new WDEntier( -1 );
					}
					return true;

				case WDObjet.EPROPRIETE.PropTroisEtats:
					outValue = new WDBooleen( m_uiElement.GetCheckBox().IsThreeState );
					return true;

				default:
					return base._vbTryGetPropriete( eProp, out outValue );
			}
		}

		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PropValeur:
					int nValeur = newValue.GetInt();
					// The value -1 asks for the indeterminate state, which raises a fatal error
					// naming the field unless the box is three-state; this check runs before any
					// assignment, so a two-state box is never set to null.
					if ( nValeur == -1 && !m_uiElement.GetCheckBox().IsThreeState )
					{
						Erreur.ThrowFatal( InterruptorErrors.NotOfTypeError, new object[] { m_uiElement.ChampWD.GEN_Nom } );
						return false;
					}

					if ( nValeur == -1 )
					{
						m_uiElement.GetCheckBox().IsChecked = null;
					}
					else
					{
						// Any other integer is taken as a flag: 0 unchecks the box, and any
						// non-zero value, such as 2, checks it.
						m_uiElement.GetCheckBox().IsChecked = nValeur != 0;
					}
					return true;

				case WDObjet.EPROPRIETE.PropTroisEtats:
					m_uiElement.GetCheckBox().IsThreeState = newValue.GetBool();
					return true;

				default:
					return base._vbTrySetPropriete( eProp, newValue );
			}
		}
	}
}
