/*
 * Maps an input control's background and text colour properties to brushes from U.ThemeBrushes;
 * the base brush source resolves any other property.
 */
using GARRIRO.Public.Core.Types.WDObjet;

using System.Windows.Media;

namespace Ui.Brushes
{
	class ControlBrushProvider : BrushSourceBase
	{
		/// <summary>
		/// Passes the control to the base and also keeps it in bz.
		/// </summary>
		public ControlBrushProvider(InputControl uiSaisie): base(uiSaisie)
		{
		  bz = uiSaisie;
		}
        protected override Brush GetBrush(EPROPRIETE eProp)
        {
          switch (eProp)
          {
            case EPROPRIETE.COULEURFOND: return U.ThemeBrushes.b(); 
            case EPROPRIETE.COULEURTEXTE: return U.ThemeBrushes.c();
          }
                                         
          return base.GetBrush(eProp);

        }


    }
}
