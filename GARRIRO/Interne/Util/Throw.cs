using System;

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Vérifications des paramètres
	/// </summary>
	public static class Throw
	{
		public static void IfNull(object o, string sNom = null)
		{
			if (o == null)
			{
				// With sNom null, the exception carries no parameter name.
				throw new ArgumentNullException(sNom);
			}
		}

		public static void IfNullOrEmpty(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				// The message is always "IfNullOrEmpty", and no parameter name is given.
				throw new ArgumentException("IfNullOrEmpty");
			}
		}
	}
}
