using System;

namespace GARRIRO.Public.Core.Attributs
{
	/// <summary>
	/// Marque une fonction du WLangage
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class WLLangageAttribute : Attribute
	{
	}
}
