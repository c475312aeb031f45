/*
 * Instance variable that starts with no object and rebinds, rather than copies, on assignment.
 */
using System;

namespace GARRIRO.Public.Core.Types
{
	public class WDInstanceDynamique : WDInstance
	{
		public WDInstanceDynamique(Type type) : base(null, type)
		{
		}

		public WDInstanceDynamique() : this(typeof(IWDClasse))
		{
		}

		protected override bool _vIsInstanceDynamique()
		{
			return true;
		}
	}
}
