/*
 * Strongly typed accessors for the localized strings of the UtilDateHeure resource set. Each
 * property looks up a key of its own name through one shared ResourceManager, which is created on
 * first use and cached in resourceMan, with the culture held in resourceCulture. The month and
 * weekday properties are the fallback names used by GARRIRO.Interne.Util.UtilDateHeure when the
 * project's lists are missing or too short.
 */
namespace GARRIRO.MSG {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class UtilDateHeure {
        
        /// <summary>
        /// Null until ResourceManager is first read; after that every property reuses this one
        /// instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; ResourceManager.GetString treats a null culture as the
        /// current UI culture, so lookups follow the thread's UI language by default.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UtilDateHeure() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Resources are looked up under the base name "GARRIRO.MSG.UtilDateHeure" in this
                // assembly, so renaming the class namespace or the embedded resource file breaks
                // every property below.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.MSG.UtilDateHeure", typeof(UtilDateHeure).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// GetString returns null when the key is absent for the culture and its fallbacks, so a
        /// missing IDS_AOUT entry reaches s_MoisEnLettre as a null name.
        /// </summary>
        public static string IDS_AOUT {
            get {
                return ResourceManager.GetString("IDS_AOUT", resourceCulture);
            }
        }
        
        public static string IDS_AVRIL {
            get {
                return ResourceManager.GetString("IDS_AVRIL", resourceCulture);
            }
        }
        
        public static string IDS_DECEMBRE {
            get {
                return ResourceManager.GetString("IDS_DECEMBRE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven weekday properties are the fallbacks for codes LUNDI to DIMANCHE in
        /// s_JourEnLettre.
        /// </summary>
        public static string IDS_DIMANCHE {
            get {
                return ResourceManager.GetString("IDS_DIMANCHE", resourceCulture);
            }
        }
        
        public static string IDS_FEVRIER {
            get {
                return ResourceManager.GetString("IDS_FEVRIER", resourceCulture);
            }
        }
        
        public static string IDS_JANVIER {
            get {
                return ResourceManager.GetString("IDS_JANVIER", resourceCulture);
            }
        }
        
        public static string IDS_JEUDI {
            get {
                return ResourceManager.GetString("IDS_JEUDI", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each key string matches its property name, so a renamed property must keep the old key
        /// both in its GetString call and in the resource file.
        /// </summary>
        public static string IDS_JOUR_FERIE_NON_DEFINI {
            get {
                return ResourceManager.GetString("IDS_JOUR_FERIE_NON_DEFINI", resourceCulture);
            }
        }
        
        public static string IDS_JUILLET {
            get {
                return ResourceManager.GetString("IDS_JUILLET", resourceCulture);
            }
        }
        
        public static string IDS_JUIN {
            get {
                return ResourceManager.GetString("IDS_JUIN", resourceCulture);
            }
        }
        
        public static string IDS_LUNDI {
            get {
                return ResourceManager.GetString("IDS_LUNDI", resourceCulture);
            }
        }
        
        public static string IDS_MAI {
            get {
                return ResourceManager.GetString("IDS_MAI", resourceCulture);
            }
        }
        
        public static string IDS_MARDI {
            get {
                return ResourceManager.GetString("IDS_MARDI", resourceCulture);
            }
        }
        
        public static string IDS_MARS {
            get {
                return ResourceManager.GetString("IDS_MARS", resourceCulture);
            }
        }
        
        public static string IDS_MASK_CENTSEC2 {
            get {
                return ResourceManager.GetString("IDS_MASK_CENTSEC2", resourceCulture);
            }
        }
        
        public static string IDS_MERCREDI {
            get {
                return ResourceManager.GetString("IDS_MERCREDI", resourceCulture);
            }
        }
        
        public static string IDS_NOVEMBRE {
            get {
                return ResourceManager.GetString("IDS_NOVEMBRE", resourceCulture);
            }
        }
        
        public static string IDS_OCTOBRE {
            get {
                return ResourceManager.GetString("IDS_OCTOBRE", resourceCulture);
            }
        }
        
        public static string IDS_SAMEDI {
            get {
                return ResourceManager.GetString("IDS_SAMEDI", resourceCulture);
            }
        }
        
        public static string IDS_SEPTEMBRE {
            get {
                return ResourceManager.GetString("IDS_SEPTEMBRE", resourceCulture);
            }
        }
        
        public static string IDS_UNITETAILLEDISQUE {
            get {
                return ResourceManager.GetString("IDS_UNITETAILLEDISQUE", resourceCulture);
            }
        }
        
        public static string IDS_VENDREDI {
            get {
                return ResourceManager.GetString("IDS_VENDREDI", resourceCulture);
            }
        }
    }
}
