/*
 * Immutable carrier for a mouse position relative to an element, created only within this
 * assembly.
 */
using System.Windows;

namespace GARRIRO.Interne.IHM.IHMCore
{
	public class PositionSourisEventArgs
	{
		internal PositionSourisEventArgs( Point PointRelatif ):base()
		{
			this.PositionRelative = PointRelatif;		
		}

		public Point PositionRelative
		{
			get;
			private set;
		}
	}
}
