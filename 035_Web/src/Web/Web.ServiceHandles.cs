using GARRIRO.U.U.T;


namespace Web
{
	public static class ServiceHandles
	{
		public static GARRIRO.U.U.c DefaultHandler
		{
			get;
		}

		public static GARRIRO.U.U.c SessionFactory
		{
			get
			{
				// Each read builds a new handle from SecondaryText that raises FrameworkException,
				// so instances are never shared.
				return new GARRIRO.U.U.c(global::Resources.ResourceStrings.SecondaryText, typeof(FrameworkException));
			}
		}

		public static GARRIRO.U.U.c TextProvider
		{
			get
			{
				return new GARRIRO.U.U.c(global::Resources.ResourceStrings.PrimaryText, typeof(FrameworkException));
			}
		}
	}
}
