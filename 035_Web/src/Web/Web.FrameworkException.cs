using System;
using GARRIRO.Public.Core;
using GARRIRO.U.U.T;


namespace Web
{
	public class FrameworkException : WDException
	{
		/// <summary>
		/// Message comes from the handle e, formatted with args.
		/// </summary>
		public FrameworkException(GARRIRO.U.U.c e, params object[] args) : base(e, args)
		{
		}

		public FrameworkException(GARRIRO.U.U.c e, Exception innerException, params object[] args) : base(e, innerException, args)
		{
		}
	}
}
