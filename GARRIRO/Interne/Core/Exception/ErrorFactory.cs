using System;

using GARRIRO.Public.Core;

namespace GARRIRO.Interne.Core.Exception
{
	/// <summary>
	/// Signals a recoverable error that lets the application keep running. Unlike
	/// ProprieteInterditeException, it has no parameterless or catalogued-error constructor, so
	/// every instance is built from an explicit message text.
	/// </summary>
	public class ErreurNonFatale : WDException
	{
		/// <summary>
		/// The message goes to WDException as given, with no inner exception recorded.
		/// </summary>
		public ErreurNonFatale(string sMessage) : base(sMessage)
		{
		}
		/// <summary>
		/// Keeps the underlying cause as the inner exception, so the original failure stays
		/// reachable when this error is handled.
		/// </summary>
		public ErreurNonFatale(string sMessage, System.Exception innerException) : base(sMessage, innerException)
		{
		}
	}


	/// <summary>
	/// Exception levée lorsque la propriété de la fenêtre ne peut être atteinte depuis l'interne
	/// </summary>
	public class ProprieteInterditeException : WDException
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProprieteInterditeException"/>
		/// </summary>
		public ProprieteInterditeException()
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProprieteInterditeException"/> avec un
		/// message d'erreur spécifié.
		/// </summary>
		/// <param name="sMessage"></param>
		public ProprieteInterditeException(string sMessage) : base(sMessage)
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProprieteInterditeException"/> 
		/// avec l'erreur spécifiée et les messages d'insertions à intégrer.
		/// <param name="e">L'erreur </param>
		/// <param name="args">Les valeurs à insérer dans le messages</param>
		/// </summary>
		public ProprieteInterditeException(Erreur e, params object[] args) : base(e, args)
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProprieteInterditeException"/> avec un
		/// message d'erreur spécifié.
		/// </summary>
		/// <param name="sMessage"></param>
		/// <param name="innerException"></param>
		public ProprieteInterditeException(string sMessage, System.Exception innerException) : base(sMessage, innerException)
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ProprieteInterditeException"/> 
		/// avec l'erreur spécifiée et les messages d'insertions à intégrer, ainsi que l'exception interne qui a 
		/// levé l'exception.
		/// <param name="innerException">L'exception interne</param>
		/// <param name="e">L'erreur </param>
		/// <param name="args">Les valeurs à insérer dans le messages</param>
		/// </summary>
		public ProprieteInterditeException(Erreur e, System.Exception innerException, params object[] args) : base(e, innerException, args)
		{
		}
	}
}
