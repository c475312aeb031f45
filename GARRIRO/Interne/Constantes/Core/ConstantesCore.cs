/*
 * Holds the zero invalid-identifier constant and reads the screen height and width from the
 * running application's host content on every access.
 */
using System.Windows;

namespace GARRIRO.Interne.Constantes.Core
{
	public static class ConstantesCore
	{
		public const ulong IDENTIFIANT_INVALIDE = 0UL;

		public static double nHAUTEUR_ECRAN_PORTRAIT
		{
			get
			{
				return Application.Current.Host.Content.ActualHeight;
			}
		}

		public static double nLARGEUR_ECRAN_PORTRAIT
		{
			get
			{
				return Application.Current.Host.Content.ActualWidth;
			}
		}
	}
}
