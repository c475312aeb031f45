namespace Resources
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;

	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	public class ResourceStrings
	{
		internal static System.Resources.ResourceManager CachedResourceManager;

		internal static System.Globalization.CultureInfo CultureOverride;

		internal ResourceStrings()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.ResourceStrings.CachedResourceManager, null))
				{
					System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("T.T.U", typeof(ResourceStrings).Assembly);
					Resources.ResourceStrings.CachedResourceManager = resourceManager;
				}
				return Resources.ResourceStrings.CachedResourceManager;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Globalization.CultureInfo Culture
		{
			get
			{
				return Resources.ResourceStrings.CultureOverride;
			}
			set
			{
				Resources.ResourceStrings.CultureOverride = value;
			}
		}

		public static string PrimaryText
		{
			get
			{
				return ResourceManager.GetString("PrimaryText", CultureOverride);
			}
		}

		public static string SecondaryText
		{
			get
			{
				return ResourceManager.GetString("SecondaryText", CultureOverride);
			}
		}
	}
}
