using GARRIRO.Public.Core.Types;
using GARRIRO.U.U;
using GARRIRO.U.U.V;
using T.T.T.T;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Accès aux propriétés de la case à cocher d'une option de l'interrupteur.
	/// </summary>
	internal partial class CheckBoxPropertyBridge : CheckBoxBase
	{
		public CheckBoxPropertyBridge( InterrupteurOption uiElem ) : base( uiElem )
		{
			m_uiElement = uiElem;
		}

		/// <summary>
		/// The value maps true or false to a boolean and the undetermined checkbox state to the
		/// integer -1.
		/// </summary>
		protected override bool GetProperty( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			switch ( eProp )
			{
				case WDObjet.EPROPRIETE.PROP_VALEUR:
					bool? etat = m_uiElement.GetCheckBox().IsChecked;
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

				case WDObjet.EPROPRIETE.PROP_INDETERMINE:
					outValue = new WDBooleen( m_uiElement.GetCheckBox().IsThreeState );
					return true;

				default:
					return base.GetProperty( eProp, out outValue );
			}
		}

		protected override bool SetProperty( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			switch ( eProp )
			{
				// Any non-zero integer other than -1 means checked, 0 means unchecked, and -1
				// means undetermined.
				case WDObjet.EPROPRIETE.PROP_VALEUR:
					int nValeur = newValue.GetInt();
					// -1 is rejected unless the checkbox is three-state, and the state is left
					// unchanged.
					if ( nValeur == -1 && !m_uiElement.GetCheckBox().IsThreeState )
					{
						ErrorReport.Raise( InterruptorErrors.NotOfTypeError, new object[] { ((ElementAccessor)((IInterrupteurOwner)m_uiElement).GetWDElement()).GEN_Nom } );
						return false;
					}

					if ( nValeur == -1 )
					{
						m_uiElement.GetCheckBox().IsChecked = null;
					}
					else
					{
						m_uiElement.GetCheckBox().IsChecked = nValeur != 0;
					}
					return true;

				case WDObjet.EPROPRIETE.PROP_INDETERMINE:
					// Turning three-state off does not clear a state that is already undetermined.
					m_uiElement.GetCheckBox().IsThreeState = newValue.GetBool();
					return true;

				default:
					return base.SetProperty( eProp, newValue );
			}
		}
	}
}
