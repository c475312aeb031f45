/*
 * PropertyForwarder overrides the property get and set only to call the base class unchanged.
 * Every property therefore behaves exactly as in its base class.
 */
#region Imports




using System.Windows;
using System.Windows.Controls;

using System.Windows.Markup;



using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampZR;

#endregion

namespace GARRIRO.Ui.Selection
{
	internal class PropertyForwarder : global::T.T.T.T.Y
	{
		protected override bool TryGetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue)
		{
			// The result and the out value come straight from the base class.
			return base.TryGetProperty(eProp, out outValue);
		}

		protected override bool SetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue)
		{
			return base.SetProperty(eProp, newValue);
		}
	}
}
