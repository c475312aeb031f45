/*
 * Each access to SessionFactory or TextProvider builds a new Erreur from a resource string, bound
 * to FrameworkException.
 */
using GARRIRO.Interne.Core;


namespace Web
{
	public static class ServiceHandles
	{
		public static Erreur DefaultHandler
		{
			get;
		}

		public static Erreur SessionFactory
		{
			get
			{
				return new Erreur(global::Resources.ResourceStrings.SecondaryText, typeof(FrameworkException));
			}
		}

		public static Erreur TextProvider
		{
			get
			{
				return new Erreur(global::Resources.ResourceStrings.PrimaryText, typeof(FrameworkException));
			}
		}
	}
}
