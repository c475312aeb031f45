namespace GARRIRO.MSG {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez de nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DiskFile {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DiskFile() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.MSG.DiskFile", typeof(DiskFile).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à Le fichier à copier et le fichier de destination sont le même fichier.
        /// </summary>
        public static string IDS_ERR_COPIE_MOIMEME {
            get {
                return ResourceManager.GetString("IDS_ERR_COPIE_MOIMEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de fichier non valide ou nom de fichier vide.
        /// </summary>
        public static string IDS_ERR_FIC_CHAINEVIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_CHAINEVIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;ouvrir les deux fichiers en comparaison.
        /// </summary>
        public static string IDS_ERR_FIC_COMPARE_ERROUVRE {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_COMPARE_ERROUVRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur #! : Le fichier n&apos;existe pas !.
        /// </summary>
        public static string IDS_ERR_FIC_EXISTEPAS {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_EXISTEPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramètre fPosition est incorrect.
        /// </summary>
        public static string IDS_ERR_FIC_PARAMFPOSITION {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_PARAMFPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin d&apos;accès au répertoire n&apos;existe pas.
        /// </summary>
        public static string IDS_ERR_FIC_REPEXISTEPAS {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_REPEXISTEPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de répertoire invalide.
        /// </summary>
        public static string IDS_ERR_FIC_REPINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_FIC_REPINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extraction de la ressource %s %s en cours....
        /// </summary>
        public static string IDS_EXTRACTION_RESSOURCE {
            get {
                return ResourceManager.GetString("IDS_EXTRACTION_RESSOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de copier le fichier %s.
        /// </summary>
        public static string IDS_XFILE_COPY {
            get {
                return ResourceManager.GetString("IDS_XFILE_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de créer le fichier %s.
        /// </summary>
        public static string IDS_XFILE_CREATE {
            get {
                return ResourceManager.GetString("IDS_XFILE_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de créer le répertoire %s.
        /// </summary>
        public static string IDS_XFILE_CREATEDIRECTORY {
            get {
                return ResourceManager.GetString("IDS_XFILE_CREATEDIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;effacer le fichier %s.
        /// </summary>
        public static string IDS_XFILE_DELETE {
            get {
                return ResourceManager.GetString("IDS_XFILE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de supprimer le répertoire %s.
        /// </summary>
        public static string IDS_XFILE_DELETEDIRECTORY {
            get {
                return ResourceManager.GetString("IDS_XFILE_DELETEDIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de fermer la recherche en cours.
        /// </summary>
        public static string IDS_XFILE_FINDCLOSE {
            get {
                return ResourceManager.GetString("IDS_XFILE_FINDCLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de chercher %s et %s.
        /// </summary>
        public static string IDS_XFILE_FINDFIRST {
            get {
                return ResourceManager.GetString("IDS_XFILE_FINDFIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de poursuivre la recherche pour %s.
        /// </summary>
        public static string IDS_XFILE_FINDNEXT {
            get {
                return ResourceManager.GetString("IDS_XFILE_FINDNEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de vider les buffers clavier.
        /// </summary>
        public static string IDS_XFILE_FLUSH {
            get {
                return ResourceManager.GetString("IDS_XFILE_FLUSH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;obtenir le répertoire courant.
        /// </summary>
        public static string IDS_XFILE_GETCURRENTDIR {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETCURRENTDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur recherche d&apos;espace libre sur le support %s.
        /// </summary>
        public static string IDS_XFILE_GETDISKFREESPACE {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETDISKFREESPACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;obtenir les informations pour le fichier %s.
        /// </summary>
        public static string IDS_XFILE_GETFILESTATUS {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETFILESTATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors de la recherche du chemin complet du fichier %s.
        /// </summary>
        public static string IDS_XFILE_GETFULLPATHNAME {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETFULLPATHNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors de la recherche de l&apos;ensemble des drivers disponibles.
        /// </summary>
        public static string IDS_XFILE_GETLOGICALDRIVESTRINGS {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETLOGICALDRIVESTRINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;obtenir un nom de fichier temporaire.
        /// </summary>
        public static string IDS_XFILE_GETTEMPFILE {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETTEMPFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;obtenir le chemin complet du répertoire temporaire.
        /// </summary>
        public static string IDS_XFILE_GETTEMPPATH {
            get {
                return ResourceManager.GetString("IDS_XFILE_GETTEMPPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de convertir l&apos;heure UTC %s.
        /// </summary>
        public static string IDS_XFILE_LOCALTIME {
            get {
                return ResourceManager.GetString("IDS_XFILE_LOCALTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de verrouiller le fichier %s.
        /// </summary>
        public static string IDS_XFILE_LOCK {
            get {
                return ResourceManager.GetString("IDS_XFILE_LOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;ouvrir le fichier %s.
        /// </summary>
        public static string IDS_XFILE_OPEN {
            get {
                return ResourceManager.GetString("IDS_XFILE_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;ouvrir ou de créer le fichier %s.
        /// </summary>
        public static string IDS_XFILE_OPENCREATE {
            get {
                return ResourceManager.GetString("IDS_XFILE_OPENCREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;obtenir la version %s du système d&apos;exploitation.
        /// </summary>
        public static string IDS_XFILE_OSVERSION {
            get {
                return ResourceManager.GetString("IDS_XFILE_OSVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de lire le fichier %s.
        /// </summary>
        public static string IDS_XFILE_READ {
            get {
                return ResourceManager.GetString("IDS_XFILE_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de renommer le fichier de %s en %s.
        /// </summary>
        public static string IDS_XFILE_RENAME {
            get {
                return ResourceManager.GetString("IDS_XFILE_RENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de réinitialiser la taille du fichier %s.
        /// </summary>
        public static string IDS_XFILE_RESIZE {
            get {
                return ResourceManager.GetString("IDS_XFILE_RESIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de débuter une opération Lecture/Ecriture fichier %s.
        /// </summary>
        public static string IDS_XFILE_SEEK {
            get {
                return ResourceManager.GetString("IDS_XFILE_SEEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de mettre à jour les attributs du fichier %s.
        /// </summary>
        public static string IDS_XFILE_SETFILEATTRIBUTES {
            get {
                return ResourceManager.GetString("IDS_XFILE_SETFILEATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de mettre à jour les informations du propriétaire du fichier %s.
        /// </summary>
        public static string IDS_XFILE_SETFILEPROPRIETAIRE {
            get {
                return ResourceManager.GetString("IDS_XFILE_SETFILEPROPRIETAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité de déverrouiller le fichier %s.
        /// </summary>
        public static string IDS_XFILE_UNLOCK {
            get {
                return ResourceManager.GetString("IDS_XFILE_UNLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors de l&apos;interrogation du service.
        /// </summary>
        public static string IDS_XFILE_WNETGETUNIVERSALNAME {
            get {
                return ResourceManager.GetString("IDS_XFILE_WNETGETUNIVERSALNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossibilité d&apos;écrire le fichier %s.
        /// </summary>
        public static string IDS_XFILE_WRITE {
            get {
                return ResourceManager.GetString("IDS_XFILE_WRITE", resourceCulture);
            }
        }
    }
}
