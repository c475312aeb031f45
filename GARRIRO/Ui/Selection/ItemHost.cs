/*
 * ItemHost exposes the SelectionListControl stored in `bt` as its Control property; here it adds
 * nothing else.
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
	internal partial class ItemHost : global::T.T.T.T.V
	{
		public GARRIRO.Ui.Selection.SelectionListControl Control
		{
			get
			{
				return bt;
			}
		}
	}
}
