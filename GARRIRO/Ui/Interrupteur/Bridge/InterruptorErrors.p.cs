/*
 * Builds a new Erreur from a localized resource message on each read; one is raised when a
 * two-state box gets -1, the other when a non-switch option is added.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Resources;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Erreurs propres au champ interrupteur.
	/// </summary>
	internal static class InterruptorErrors
	{
		public static Erreur NotOfTypeError
		{
			get
			{
				return new Erreur( ResourceStrings.ElementErrorMessage );
			}
		}

		public static Erreur NotInterruptorOptionError
		{
			get
			{
				return new Erreur( ResourceStrings.ElementMissingMessage );
			}
		}
	}
}
