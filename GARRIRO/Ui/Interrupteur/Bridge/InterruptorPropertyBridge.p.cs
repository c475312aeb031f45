/*
 * Property manager owned by the switch host. Both overrides only forward to the
 * UIPropManager_Options base, so reads and writes behave exactly as the base defines and the
 * switch field adds no property here.
 */
using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Accès aux propriétés du champ interrupteur.
	/// </summary>
	internal partial class InterruptorPropertyBridge : UIPropManager_Options
	{
		InterruptorUiHost m_uiInterrupteur;

		public InterruptorPropertyBridge( InterruptorUiHost uiInterrupteur ) : base( uiInterrupteur )
		{
			m_uiInterrupteur = uiInterrupteur;
		}

		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			return base._vbTryGetPropriete( eProp, out outValue );
		}

		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			return base._vbTrySetPropriete( eProp, newValue );
		}
	}
}
