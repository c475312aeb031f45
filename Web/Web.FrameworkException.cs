/*
 * An error type that carries an Erreur descriptor and its format arguments, and can wrap an inner
 * exception.
 */
using System;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core;


namespace Web
{
	public class FrameworkException : WDException
	{
		public FrameworkException(Erreur e, params object[] args) : base(e, args)
		{
		}

		public FrameworkException(Erreur e, Exception innerException, params object[] args) : base(e, innerException, args)
		{
		}
	}
}
