/*
 * Gives lazy, cached access to a ResourceManager for one named resource set in this assembly,
 * alongside a settable culture that starts as null and is only stored here.
 */
using System.Resources;

namespace GARRIRO {
    namespace Resources {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal class ResourceStrings {
            /// <summary>
            /// Both static caches start null: the ResourceManager getter fills the first on demand,
            /// and the second changes only through the Culture setter.
            /// </summary>
            internal static global::System.Resources.ResourceManager CachedResourceManager = null;
            internal static global::System.Globalization.CultureInfo CachedCulture = null;
            internal ResourceStrings()
            {
            }
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    // The manager is built on the first read only and then reused from the static
                    // field on every later read.
                    if (object.ReferenceEquals(CachedResourceManager, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.T.U", typeof(ResourceStrings).Assembly);
                        CachedResourceManager = temp;
                    }
                    return CachedResourceManager;
                }
            }
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Globalization.CultureInfo Culture {
                get {
                    // Returns null until a value has been assigned.
                    return CachedCulture;
                }
                set {
                    CachedCulture = value;
                }
            }
        }
    }
}
