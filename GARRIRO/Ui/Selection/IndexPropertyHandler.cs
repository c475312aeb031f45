/*
 * IndexPropertyHandler handles properties for a SelectionListControl. Writing PROP_LIGNE becomes a
 * SelectIndex call on the control, and every other property goes to the base handler.
 */
#region Imports




using System.Windows;
using System.Windows.Controls;

using System.Windows.Markup;



using GARRIRO.U.U.V;

using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;

using GARRIRO.Public.IHM.ChampZR;

#endregion

namespace GARRIRO.Ui.Selection
{
	internal partial class IndexPropertyHandler : GARRIRO.Ui.Selection.PropertyHandlerBase
	{
		public IndexPropertyHandler(SelectionListControl uiZR)
			: base((GARRIRO.Ui.Selection.ControlHost) uiZR)
		{
			// `bs` keeps the control as a SelectionListControl, because the base class only
			// receives it as a ControlHost.
			bs = uiZR;
		}
		protected override bool SetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue)
		{
			switch (eProp)
			{
				case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PROP_LIGNE:
					bs.SelectIndex(newValue.GetInt());
					// Returning true marks PROP_LIGNE as handled, so the base class never sees it.
					return true;
				default:
					return base.SetProperty(eProp, newValue);
			}
		}
	}
}
