using GARRIRO.Public.Core.Types;
using T.T.T.T;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Accès aux propriétés du champ interrupteur.
	/// </summary>
	internal partial class InterruptorPropertyBridge : PropertyBridgeBase
	{
		/// <summary>
		/// The host is kept so that switch-specific properties can reach it; at present every
		/// property goes to the base bridge.
		/// </summary>
		public InterruptorPropertyBridge( InterruptorUiHost uiInterrupteur ) : base( uiInterrupteur )
		{
			m_uiInterrupteur = uiInterrupteur;
		}

		/// <summary>
		/// No switch-level property is handled here; all reads and writes fall through to the base.
		/// </summary>
		protected override bool GetProperty( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			return base.GetProperty( eProp, out outValue );
		}

		protected override bool SetProperty( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			return base.SetProperty( eProp, newValue );
		}
	}
}
