using System;
using GARRIRO.Resources;
using GARRIRO.U.U;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Erreurs propres au champ interrupteur.
	/// </summary>
	internal static class InterruptorErrors
	{
		/// <summary>
		/// Raised when a value of -1 (undetermined) is set on an option that is not three-state;
		/// the caller supplies the field name as its argument.
		/// </summary>
		public static ErrorReport NotOfTypeError
		{
			get
			{
				return new ErrorReport( ResourceStrings.ElementErrorMessage, (Type)null );
			}
		}

		/// <summary>
		/// Raised when an added option is not a switch option.
		/// </summary>
		public static ErrorReport NotFoundError
		{
			get
			{
				return new ErrorReport( ResourceStrings.ElementMissingMessage, (Type)null );
			}
		}
	}
}
