/*
 * On a mouse button event, the object from IItemHost `V()` is passed to `bp.V` as a FieldElement,
 * or as null if it is not one.
 */
#region Imports

using System;



using System.Windows;
using System.Windows.Controls;

using System.Windows.Markup;


using System.Windows.Input;

using GARRIRO.Public.Core.Types;

#endregion

namespace GARRIRO.Ui.Selection
{
	internal partial class ItemClickHandler : global::T.T.T.T.W
	{
		private void OnItemMouseButton(Object sender, MouseButtonEventArgs e)
		{
			bp.V(((GARRIRO.Ui.Selection.IItemHost) this).V() as GARRIRO.Ui.Selection.FieldElement);
		}
	}
}
