namespace GARRIRO.MSG {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ChampZR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ChampZR() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.MSG.ChampZR", typeof(ChampZR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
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
        ///   Recherche une chaîne localisée semblable à Attribut.
        /// </summary>
        public static string IDS_ATTRIBUTZR {
            get {
                return ResourceManager.GetString("IDS_ATTRIBUTZR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur : l&apos;attribut est inconnu.
        /// </summary>
        public static string IDS_ERREUR_ATTRIBUT_INCONNU {
            get {
                return ResourceManager.GetString("IDS_ERREUR_ATTRIBUT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur : l&apos;élément n&apos;est pas un attribut de zone répétée.
        /// </summary>
        public static string IDS_ERREURELEMENTNONATTRIBUTZR {
            get {
                return ResourceManager.GetString("IDS_ERREURELEMENTNONATTRIBUTZR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur : l&apos;élément n&apos;est pas une Zone répétée.
        /// </summary>
        public static string IDS_ERREURELEMENTNONZR {
            get {
                return ResourceManager.GetString("IDS_ERREURELEMENTNONZR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Item.
        /// </summary>
        public static string IDS_ITEMZR {
            get {
                return ResourceManager.GetString("IDS_ITEMZR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A répétée.
        /// </summary>
        public static string IDS_ZONEREPETEE {
            get {
                return ResourceManager.GetString("IDS_ZONEREPETEE", resourceCulture);
            }
        }
    }
}
