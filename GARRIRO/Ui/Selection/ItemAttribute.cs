/*
 * ItemAttribute is an AttributZR built from an existing declaration and bound to one row. GetItem
 * returns the row given at construction, so any access through this attribute targets that row.
 */
#region Imports

using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

#endregion
namespace GARRIRO.Ui.Selection
{
	using GARRIRO.Public.IHM.ChampZR;

	internal partial class ItemAttribute : GARRIRO.Public.IHM.ChampZR.AttributZR
	{
		public ItemAttribute(GARRIRO.Public.IHM.ChampZR.AttributZR att, GARRIRO.Public.IHM.ChampZR.ItemZR item)
			: base(att)
		{
			GARRIRO.U.V.ObjectRegistry.T((Object) item);
			bu = item;
		}

		protected override GARRIRO.Public.IHM.ChampZR.ItemZR GetItem()
		{
			return bu;
		}
	}
}
