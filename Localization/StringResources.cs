namespace Localization
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class StringResources
    {
        internal static System.Resources.ResourceManager ManagerCache;
        internal static System.Globalization.CultureInfo CultureOverride;

        internal StringResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(ManagerCache, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("GARRIRO.T.U", typeof(StringResources).Assembly);
                    ManagerCache = manager;
                }
                return ManagerCache;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return CultureOverride;
            }
            set
            {
                CultureOverride = value;
            }
        }

        internal static string DuplicateLockMessage
        {
            get
            {
                return ResourceManager.GetString("DuplicateLockMessage", CultureOverride);
            }
        }
    }
}
