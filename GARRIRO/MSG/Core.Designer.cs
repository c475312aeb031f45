namespace GARRIRO.MSG {
    using System;
    
    
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Core {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Core() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.MSG.Core", typeof(Core).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Affectation interdite.
        /// </summary>
        public static string IDS_AFFECTATION_INTERDIT {
            get {
                return ResourceManager.GetString("IDS_AFFECTATION_INTERDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;affectation sur la variable {p1} est interdite en exécution.
        /// </summary>
        public static string IDS_AFFECTATION_INTERDITE_EXEC {
            get {
                return ResourceManager.GetString("IDS_AFFECTATION_INTERDITE_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;affectation {p1} n&apos;est pas permise..
        /// </summary>
        public static string IDS_AFFECTATION_PAS_ALLOUE {
            get {
                return ResourceManager.GetString("IDS_AFFECTATION_PAS_ALLOUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune syntaxe d’exécution en ligne trouvée.
        /// </summary>
        public static string IDS_AUCUNE_SYNTAXE_EXEC {
            get {
                return ResourceManager.GetString("IDS_AUCUNE_SYNTAXE_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instantiation d’une classe en tableau interdite.
        /// </summary>
        public static string IDS_CONSTR_CLASS_IN_TAB {
            get {
                return ResourceManager.GetString("IDS_CONSTR_CLASS_IN_TAB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {p1} a retourné un statut {p2}.
        /// </summary>
        public static string IDS_CONSULTER {
            get {
                return ResourceManager.GetString("IDS_CONSULTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consulter l&apos;aide.
        /// </summary>
        public static string IDS_CONSULTER_AIDE {
            get {
                return ResourceManager.GetString("IDS_CONSULTER_AIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conversion invalide.
        /// </summary>
        public static string IDS_CONVERSION_INVALIDE {
            get {
                return ResourceManager.GetString("IDS_CONVERSION_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La conversion du paramètre est invalide.
        /// </summary>
        public static string IDS_CONVERSION_PARAM_INVALIDE {
            get {
                return ResourceManager.GetString("IDS_CONVERSION_PARAM_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date invalide.
        /// </summary>
        public static string IDS_DATE_INVALIDE {
            get {
                return ResourceManager.GetString("IDS_DATE_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;utilisation des donnes invariantes en terme de taille {p1} n&apos;est pas prise en charge..
        /// </summary>
        public static string IDS_DINO_PAS_ALLOUE {
            get {
                return ResourceManager.GetString("IDS_DINO_PAS_ALLOUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Division par zéro.
        /// </summary>
        public static string IDS_DIVISION_ZERO {
            get {
                return ResourceManager.GetString("IDS_DIVISION_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;utilisation des variables dynamiques n&apos;est pas prise en charge..
        /// </summary>
        public static string IDS_DYNAMIQUE_PAS_ALLOUE {
            get {
                return ResourceManager.GetString("IDS_DYNAMIQUE_PAS_ALLOUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec lors de l’invocation de la fonction inconnu à la ligne {p1}.
        /// </summary>
        public static string IDS_ECHEC_INVOCATION {
            get {
                return ResourceManager.GetString("IDS_ECHEC_INVOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Élément inconnu.
        /// </summary>
        public static string IDS_ELEMENT_INCONNU {
            get {
                return ResourceManager.GetString("IDS_ELEMENT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide.
        /// </summary>
        public static string IDS_ERR_AIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_AIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assistance.
        /// </summary>
        public static string IDS_ERR_ASSISTANCE {
            get {
                return ResourceManager.GetString("IDS_ERR_ASSISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer.
        /// </summary>
        public static string IDS_ERR_BTN_CONTINUER {
            get {
                return ResourceManager.GetString("IDS_ERR_BTN_CONTINUER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copier.
        /// </summary>
        public static string IDS_ERR_BTN_COPIER {
            get {
                return ResourceManager.GetString("IDS_ERR_BTN_COPIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déboguer.
        /// </summary>
        public static string IDS_ERR_BTN_DEBOGUER {
            get {
                return ResourceManager.GetString("IDS_ERR_BTN_DEBOGUER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail.
        /// </summary>
        public static string IDS_ERR_BTN_DETAIL {
            get {
                return ResourceManager.GetString("IDS_ERR_BTN_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Examiner.
        /// </summary>
        public static string IDS_ERR_BTN_EXEC {
            get {
                return ResourceManager.GetString("IDS_ERR_BTN_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Composant.
        /// </summary>
        public static string IDS_ERR_COMPOSANT {
            get {
                return ResourceManager.GetString("IDS_ERR_COMPOSANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La chaîne ne peut pas être convertie en date.
        /// </summary>
        public static string IDS_ERR_DAT_DATECHAINEINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_DATECHAINEINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date n&apos;est pas une date longue de 8 caractères.
        /// </summary>
        public static string IDS_ERR_DAT_DATELONG8 {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_DATELONG8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date invalide. La chaîne ne peut pas être convertie en heure ou en date.
        /// </summary>
        public static string IDS_ERR_DAT_HEURECHAINEINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_HEURECHAINEINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le jour est invalide (la valeur doit être comprise entre 0 et {p1}).
        /// </summary>
        public static string IDS_ERR_DAT_JOURINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_JOURINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mois est invalide (la valeur doit être comprise entre 0 et 12).
        /// </summary>
        public static string IDS_ERR_DAT_MOISINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_MOISINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Le pas&quot; n&apos;est pas 0.
        /// </summary>
        public static string IDS_ERR_DAT_PASAN0 {
            get {
                return ResourceManager.GetString("IDS_ERR_DAT_PASAN0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail.
        /// </summary>
        public static string IDS_ERR_DETAIL {
            get {
                return ResourceManager.GetString("IDS_ERR_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations.
        /// </summary>
        public static string IDS_ERR_INFORMATIONS {
            get {
                return ResourceManager.GetString("IDS_ERR_INFORMATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le paramètre {0} de la procédure {1} est une constante et doit être transmis par valeur.
        /// </summary>
        public static string IDS_ERR_INVALIDPARAMCONSTANT {
            get {
                return ResourceManager.GetString("IDS_ERR_INVALIDPARAMCONSTANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message.
        /// </summary>
        public static string IDS_ERR_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_ERR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projet.
        /// </summary>
        public static string IDS_ERR_PROJET {
            get {
                return ResourceManager.GetString("IDS_ERR_PROJET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relancer.
        /// </summary>
        public static string IDS_ERR_RELANCER {
            get {
                return ResourceManager.GetString("IDS_ERR_RELANCER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string IDS_ERR_TITRE {
            get {
                return ResourceManager.GetString("IDS_ERR_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur non fatale.
        /// </summary>
        public static string IDS_ERR_TITRENONFATAL {
            get {
                return ResourceManager.GetString("IDS_ERR_TITRENONFATAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Composant : {0}.
        /// </summary>
        public static string IDS_ERRCOMPOSANT {
            get {
                return ResourceManager.GetString("IDS_ERRCOMPOSANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur fatale.
        /// </summary>
        public static string IDS_ERREUR_FATALE {
            get {
                return ResourceManager.GetString("IDS_ERREUR_FATALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;ouvrir la fenêtre {p1} car elle est fermée..
        /// </summary>
        public static string IDS_ERREUR_FENETRE_PAS_OUVERTE {
            get {
                return ResourceManager.GetString("IDS_ERREUR_FENETRE_PAS_OUVERTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la génération des informations de debug ou des traces : {p1}.
        /// </summary>
        public static string IDS_ERREUR_GENERATION {
            get {
                return ResourceManager.GetString("IDS_ERREUR_GENERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;appeler une méthode de {p1}.{p2} sur une instance de {p1}.{p3} : seule une instance de {p1}.{p2} et ses dérivées sont supportées..
        /// </summary>
        public static string IDS_ERREURFENETREINCONNUE {
            get {
                return ResourceManager.GetString("IDS_ERREURFENETREINCONNUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;indice {p1} n&apos;est pas valide..
        /// </summary>
        public static string IDS_ERREURINDICEINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERREURINDICEINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;objet passé en paramètre (index {p1}) est invalide, il doit être du type {p2}.{p3}..
        /// </summary>
        public static string IDS_ERREURTYPECONTEXTEINCONNU {
            get {
                return ResourceManager.GetString("IDS_ERREURTYPECONTEXTEINCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur de {p1}.{p2} est invalide, elle doit être du type {p3}.{p4}..
        /// </summary>
        public static string IDS_ERREURVALEURPROPRIETEINVALIDE {
            get {
                return ResourceManager.GetString("IDS_ERREURVALEURPROPRIETEINVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La variable globale {p1}.{p2} n&apos;existe pas..
        /// </summary>
        public static string IDS_ERREURVARIABLEGLOBALEINEXISTANTE {
            get {
                return ResourceManager.GetString("IDS_ERREURVARIABLEGLOBALEINEXISTANTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Module.
        /// </summary>
        public static string IDS_ERRMODULE {
            get {
                return ResourceManager.GetString("IDS_ERRMODULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Module/Ligne.
        /// </summary>
        public static string IDS_ERRMODULELINE {
            get {
                return ResourceManager.GetString("IDS_ERRMODULELINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string IDS_ERRPASSE {
            get {
                return ResourceManager.GetString("IDS_ERRPASSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail de l&apos;erreur.
        /// </summary>
        public static string IDS_FENETREEERREURWL_DETAIL {
            get {
                return ResourceManager.GetString("IDS_FENETREEERREURWL_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur interne.
        /// </summary>
        public static string IDS_FENETREEERREURWL_ERREURINTERNE {
            get {
                return ResourceManager.GetString("IDS_FENETREEERREURWL_ERREURINTERNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer d&apos;une fenêtre cachée non autorisé..
        /// </summary>
        public static string IDS_FERME_INTERDIT_SUR_FENETRE_CACHEE {
            get {
                return ResourceManager.GetString("IDS_FERME_INTERDIT_SUR_FENETRE_CACHEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à non autorisée pour le type {p1}.{p2}..
        /// </summary>
        public static string IDS_FONCTION_INTERDITE_TYPE {
            get {
                return ResourceManager.GetString("IDS_FONCTION_INTERDITE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;utilisation de variables statiques n&apos;est pas prise en charge (ni de tableaux statiques)..
        /// </summary>
        public static string IDS_FREE_STATIQUE {
            get {
                return ResourceManager.GetString("IDS_FREE_STATIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Go.
        /// </summary>
        public static string IDS_GIGAOCTET {
            get {
                return ResourceManager.GetString("IDS_GIGAOCTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette application a rencontré une erreur, elle a probablement été endommagée et doit être relancée.
        ///
        ///Veuillez envoyer le code d&apos;erreur suivant à {0} : 0x{1}02X.
        /// </summary>
        public static string IDS_GPF_ERREUR_INTERNE {
            get {
                return ResourceManager.GetString("IDS_GPF_ERREUR_INTERNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette application a rencontré une erreur, elle a probablement été endommagée et doit être relancée.
        /// </summary>
        public static string IDS_GPF_ERREUR_INTERNE_ALLEGE {
            get {
                return ResourceManager.GetString("IDS_GPF_ERREUR_INTERNE_ALLEGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos composant.
        /// </summary>
        public static string IDS_INFOCOMPOSANT {
            get {
                return ResourceManager.GetString("IDS_INFOCOMPOSANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ko.
        /// </summary>
        public static string IDS_KILOOCTET {
            get {
                return ResourceManager.GetString("IDS_KILOOCTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancé.
        /// </summary>
        public static string IDS_LANCE {
            get {
                return ResourceManager.GetString("IDS_LANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur chaine ne peut pas être négative.
        /// </summary>
        public static string IDS_LONGUEUR_CHAINE_NEGATIVE {
            get {
                return ResourceManager.GetString("IDS_LONGUEUR_CHAINE_NEGATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fenêtre courante n&apos;existe pas.
        /// </summary>
        public static string IDS_MAFENETRE_SANS_FENETRE {
            get {
                return ResourceManager.GetString("IDS_MAFENETRE_SANS_FENETRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mo.
        /// </summary>
        public static string IDS_MEGAOCTET {
            get {
                return ResourceManager.GetString("IDS_MEGAOCTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il n’est pas possible d’exécuter cette opération depuis un thread d’exécution.
        /// </summary>
        public static string IDS_METHODE_DANS_THREADSECONDAIRE {
            get {
                return ResourceManager.GetString("IDS_METHODE_DANS_THREADSECONDAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fonction {p1}.{p2} n&apos;est pas gérée.
        /// </summary>
        public static string IDS_METHODE_INCONNUE {
            get {
                return ResourceManager.GetString("IDS_METHODE_INCONNUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les fonctions synchrones ne peuvent être appelées depuis le thread d’interface utilisateur. Utilisez la forme asynchrone..
        /// </summary>
        public static string IDS_METHODESYNCHONE_DANS_UITHREAD {
            get {
                return ResourceManager.GetString("IDS_METHODESYNCHONE_DANS_UITHREAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fenêtre qui appelle n&apos;existe pas.
        /// </summary>
        public static string IDS_MOIMEME_SANS_OBJET {
            get {
                return ResourceManager.GetString("IDS_MOIMEME_SANS_OBJET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mémoire insuffisante.
        /// </summary>
        public static string IDS_NO_MORE_MEMORY {
            get {
                return ResourceManager.GetString("IDS_NO_MORE_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à o.
        /// </summary>
        public static string IDS_OCTET {
            get {
                return ResourceManager.GetString("IDS_OCTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à o.
        /// </summary>
        public static string IDS_OCTETS {
            get {
                return ResourceManager.GetString("IDS_OCTETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {p1}.{p2} n&apos;est pas autorisée..
        /// </summary>
        public static string IDS_OPERATION_INTERDITE {
            get {
                return ResourceManager.GetString("IDS_OPERATION_INTERDITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {p1}.{p2} n&apos;est pas autorisée par rapport au type {p3}..
        /// </summary>
        public static string IDS_OPERATION_INTERDITE_UNAIRE {
            get {
                return ResourceManager.GetString("IDS_OPERATION_INTERDITE_UNAIRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pile des appels.
        /// </summary>
        public static string IDS_PILEDESAPPELS {
            get {
                return ResourceManager.GetString("IDS_PILEDESAPPELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;affectation à l&apos;aide de = sur une structure ou une instance de type programmation Orientée Objet n&apos;est pas autorisée. Utilisez l&apos;affectation de donnée.
        /// </summary>
        public static string IDS_POO_AFFECTATION_INTERDITE {
            get {
                return ResourceManager.GetString("IDS_POO_AFFECTATION_INTERDITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La classe {p1} n&apos;existe pas.
        /// </summary>
        public static string IDS_POO_CLASSE_INCONNUE {
            get {
                return ResourceManager.GetString("IDS_POO_CLASSE_INCONNUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {p1}.{p2} n&apos;est pas accessible en tant que membre de classe. (Code {p3})..
        /// </summary>
        public static string IDS_POO_MEMBRE_INCONNU {
            get {
                return ResourceManager.GetString("IDS_POO_MEMBRE_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position chaine ne peut pas être négative.
        /// </summary>
        public static string IDS_POSITION_CHAINE_NEGATIVE {
            get {
                return ResourceManager.GetString("IDS_POSITION_CHAINE_NEGATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fonction {p1}.{p2} n&apos;existe pas (ce nom de fonction ne peut pas être localisé)..
        /// </summary>
        public static string IDS_PROCEDURE_INCONNUE {
            get {
                return ResourceManager.GetString("IDS_PROCEDURE_INCONNUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la propriété {p1}.{p2} n&apos;est pas accessible en écriture (il s&apos;agit d&apos;une propriété en lecture seule)..
        /// </summary>
        public static string IDS_PROPRIETE_INTERDITE {
            get {
                return ResourceManager.GetString("IDS_PROPRIETE_INTERDITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-chaine.
        /// </summary>
        public static string IDS_SUBSTRING_STRING {
            get {
                return ResourceManager.GetString("IDS_SUBSTRING_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La syntaxe {p1} de la ligne {p2} n&apos;est pas prise en charge par l&apos;exécution..
        /// </summary>
        public static string IDS_SYNTAXE_NONSUPPORTE {
            get {
                return ResourceManager.GetString("IDS_SYNTAXE_NONSUPPORTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur système.
        /// </summary>
        public static string IDS_SYSERR {
            get {
                return ResourceManager.GetString("IDS_SYSERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les tableaux en plus de {p1} dimensions ne sont pas pris en charge..
        /// </summary>
        public static string IDS_TABLEAU_MAX_DIMENSION {
            get {
                return ResourceManager.GetString("IDS_TABLEAU_MAX_DIMENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau de valeur cohérent.
        /// </summary>
        public static string IDS_TABLEAU_VALEUR_COHERENT {
            get {
                return ResourceManager.GetString("IDS_TABLEAU_VALEUR_COHERENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à To.
        /// </summary>
        public static string IDS_TERAOCTET {
            get {
                return ResourceManager.GetString("IDS_TERAOCTET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le thread &apos;{p1}&apos; :{p2} existe déjà.atautri.
        /// </summary>
        public static string IDS_THREAD_EXISTANT {
            get {
                return ResourceManager.GetString("IDS_THREAD_EXISTANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;affectation sur le type {p1} n&apos;est pas prise en charge en Windows Phone..
        /// </summary>
        public static string IDS_TYPE_ELEMENT_WIN_PHONE {
            get {
                return ResourceManager.GetString("IDS_TYPE_ELEMENT_WIN_PHONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type non nul {p1} ({p2}) est incohérent avec le type variable.
        /// </summary>
        public static string IDS_TYPE_NON_NULL {
            get {
                return ResourceManager.GetString("IDS_TYPE_NON_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string IDS_VALEUR_PROPRIETE {
            get {
                return ResourceManager.GetString("IDS_VALEUR_PROPRIETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {p1} a retourné {p2}, mais il s&apos;attendait à {p3}..
        /// </summary>
        public static string IDS_VALEUR_RETOUR_ATTENDUE {
            get {
                return ResourceManager.GetString("IDS_VALEUR_RETOUR_ATTENDUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La variable {p1} n&apos;est pas initialisée..
        /// </summary>
        public static string IDS_VARIABLE_NON_INITIALISEE {
            get {
                return ResourceManager.GetString("IDS_VARIABLE_NON_INITIALISEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La variable {p1} n&apos;est pas un objet..
        /// </summary>
        public static string IDS_VARIABLE_PAS_OBJET {
            get {
                return ResourceManager.GetString("IDS_VARIABLE_PAS_OBJET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N&apos;Importe quel type.
        /// </summary>
        public static string IDS_WLT_ANY {
            get {
                return ResourceManager.GetString("IDS_WLT_ANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau.
        /// </summary>
        public static string IDS_WLT_ARR {
            get {
                return ResourceManager.GetString("IDS_WLT_ARR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau fixe.
        /// </summary>
        public static string IDS_WLT_ARR_FIXE {
            get {
                return ResourceManager.GetString("IDS_WLT_ARR_FIXE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chaîne Asciiz.
        /// </summary>
        public static string IDS_WLT_ASCIIZ {
            get {
                return ResourceManager.GetString("IDS_WLT_ASCIIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Association.
        /// </summary>
        public static string IDS_WLT_ASSOC {
            get {
                return ResourceManager.GetString("IDS_WLT_ASSOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Automatique.
        /// </summary>
        public static string IDS_WLT_AUT {
            get {
                return ResourceManager.GetString("IDS_WLT_AUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Binaire.
        /// </summary>
        public static string IDS_WLT_BIN {
            get {
                return ResourceManager.GetString("IDS_WLT_BIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Booléen.
        /// </summary>
        public static string IDS_WLT_BOOL {
            get {
                return ResourceManager.GetString("IDS_WLT_BOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buffer.
        /// </summary>
        public static string IDS_WLT_BUFFER {
            get {
                return ResourceManager.GetString("IDS_WLT_BUFFER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caractère.
        /// </summary>
        public static string IDS_WLT_CAR {
            get {
                return ResourceManager.GetString("IDS_WLT_CAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Combinaison/Position copie.
        /// </summary>
        public static string IDS_WLT_COMBINAISON {
            get {
                return ResourceManager.GetString("IDS_WLT_COMBINAISON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Composé.
        /// </summary>
        public static string IDS_WLT_COMPOSE {
            get {
                return ResourceManager.GetString("IDS_WLT_COMPOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion.
        /// </summary>
        public static string IDS_WLT_CONNEXION {
            get {
                return ResourceManager.GetString("IDS_WLT_CONNEXION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indéterminé.
        /// </summary>
        public static string IDS_WLT_CONTENEUR {
            get {
                return ResourceManager.GetString("IDS_WLT_CONTENEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôleur.
        /// </summary>
        public static string IDS_WLT_CTRL {
            get {
                return ResourceManager.GetString("IDS_WLT_CTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Monétaire (Currency).
        /// </summary>
        public static string IDS_WLT_CY {
            get {
                return ResourceManager.GetString("IDS_WLT_CY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string IDS_WLT_DATE {
            get {
                return ResourceManager.GetString("IDS_WLT_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date et Heure.
        /// </summary>
        public static string IDS_WLT_DATETIME {
            get {
                return ResourceManager.GetString("IDS_WLT_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décimal.
        /// </summary>
        public static string IDS_WLT_DECIMAL {
            get {
                return ResourceManager.GetString("IDS_WLT_DECIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description d&apos;une connexion.
        /// </summary>
        public static string IDS_WLT_DESCCONNEXION {
            get {
                return ResourceManager.GetString("IDS_WLT_DESCCONNEXION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description fichier.
        /// </summary>
        public static string IDS_WLT_DESCFILE {
            get {
                return ResourceManager.GetString("IDS_WLT_DESCFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description d&apos;un champ.
        /// </summary>
        public static string IDS_WLT_DESCITEM {
            get {
                return ResourceManager.GetString("IDS_WLT_DESCITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description d&apos;un lien.
        /// </summary>
        public static string IDS_WLT_DESCLINK {
            get {
                return ResourceManager.GetString("IDS_WLT_DESCLINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données invariantes en terme de taille (Dino).
        /// </summary>
        public static string IDS_WLT_DINO {
            get {
                return ResourceManager.GetString("IDS_WLT_DINO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau de chaînes ANSI.
        /// </summary>
        public static string IDS_WLT_DSTR_ARR {
            get {
                return ResourceManager.GetString("IDS_WLT_DSTR_ARR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dstr ANSI.
        /// </summary>
        public static string IDS_WLT_DSTRA {
            get {
                return ResourceManager.GetString("IDS_WLT_DSTRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau de chaînes Windows.
        /// </summary>
        public static string IDS_WLT_DSTRAW {
            get {
                return ResourceManager.GetString("IDS_WLT_DSTRAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DStr Windows.
        /// </summary>
        public static string IDS_WLT_DSTRW {
            get {
                return ResourceManager.GetString("IDS_WLT_DSTRW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        public static string IDS_WLT_DUREE {
            get {
                return ResourceManager.GetString("IDS_WLT_DUREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dynamique.
        /// </summary>
        public static string IDS_WLT_DYNAMIQUE {
            get {
                return ResourceManager.GetString("IDS_WLT_DYNAMIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Élément d&apos;un tableau.
        /// </summary>
        public static string IDS_WLT_ELEM {
            get {
                return ResourceManager.GetString("IDS_WLT_ELEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string IDS_WLT_EMPTY {
            get {
                return ResourceManager.GetString("IDS_WLT_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Énumération.
        /// </summary>
        public static string IDS_WLT_ENUMERATION {
            get {
                return ResourceManager.GetString("IDS_WLT_ENUMERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fixe.
        /// </summary>
        public static string IDS_WLT_FIXE {
            get {
                return ResourceManager.GetString("IDS_WLT_FIXE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe (HyperFile).
        /// </summary>
        public static string IDS_WLT_GROUPE_HF {
            get {
                return ResourceManager.GetString("IDS_WLT_GROUPE_HF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence Déclaration/Création.
        /// </summary>
        public static string IDS_WLT_HDC {
            get {
                return ResourceManager.GetString("IDS_WLT_HDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ HyperFile.
        /// </summary>
        public static string IDS_WLT_HFFIELD {
            get {
                return ResourceManager.GetString("IDS_WLT_HFFIELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier HyperFile.
        /// </summary>
        public static string IDS_WLT_HFFILE {
            get {
                return ResourceManager.GetString("IDS_WLT_HFFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lien HyperFile.
        /// </summary>
        public static string IDS_WLT_HFLINK {
            get {
                return ResourceManager.GetString("IDS_WLT_HFLINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Handle fenêtre.
        /// </summary>
        public static string IDS_WLT_HWND {
            get {
                return ResourceManager.GetString("IDS_WLT_HWND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier 1 octet.
        /// </summary>
        public static string IDS_WLT_I1 {
            get {
                return ResourceManager.GetString("IDS_WLT_I1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier 2 octets.
        /// </summary>
        public static string IDS_WLT_I2 {
            get {
                return ResourceManager.GetString("IDS_WLT_I2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier 4 octets.
        /// </summary>
        public static string IDS_WLT_I4 {
            get {
                return ResourceManager.GetString("IDS_WLT_I4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier 8 octets.
        /// </summary>
        public static string IDS_WLT_I8 {
            get {
                return ResourceManager.GetString("IDS_WLT_I8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d’un contrôleur.
        /// </summary>
        public static string IDS_WLT_ICTRL {
            get {
                return ResourceManager.GetString("IDS_WLT_ICTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau dynamique.
        /// </summary>
        public static string IDS_WLT_INT_ARR {
            get {
                return ResourceManager.GetString("IDS_WLT_INT_ARR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance d&apos;un objet automation.
        /// </summary>
        public static string IDS_WLT_IOBJACODE {
            get {
                return ResourceManager.GetString("IDS_WLT_IOBJACODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;une fenêtre.
        /// </summary>
        public static string IDS_WLT_IWIN {
            get {
                return ResourceManager.GetString("IDS_WLT_IWIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;un contrôleur d&apos;une fenêtre.
        /// </summary>
        public static string IDS_WLT_IWINCTRL {
            get {
                return ResourceManager.GetString("IDS_WLT_IWINCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image Mémo.
        /// </summary>
        public static string IDS_WLT_MEMOIMG {
            get {
                return ResourceManager.GetString("IDS_WLT_MEMOIMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet.
        /// </summary>
        public static string IDS_WLT_OBJ {
            get {
                return ResourceManager.GetString("IDS_WLT_OBJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet Dynamique.
        /// </summary>
        public static string IDS_WLT_OBJET_DYNAMIQUE {
            get {
                return ResourceManager.GetString("IDS_WLT_OBJET_DYNAMIQUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet .NET.
        /// </summary>
        public static string IDS_WLT_OBJET_NET {
            get {
                return ResourceManager.GetString("IDS_WLT_OBJET_NET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet OLE.
        /// </summary>
        public static string IDS_WLT_OLE {
            get {
                return ResourceManager.GetString("IDS_WLT_OLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d’un paramètre d’un contrôle.
        /// </summary>
        public static string IDS_WLT_PARAM {
            get {
                return ResourceManager.GetString("IDS_WLT_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pascal.
        /// </summary>
        public static string IDS_WLT_PASCAL {
            get {
                return ResourceManager.GetString("IDS_WLT_PASCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Police.
        /// </summary>
        public static string IDS_WLT_POLICE {
            get {
                return ResourceManager.GetString("IDS_WLT_POLICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;une procédure.
        /// </summary>
        public static string IDS_WLT_PROCEDURE {
            get {
                return ResourceManager.GetString("IDS_WLT_PROCEDURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;une procédure utilisateur.
        /// </summary>
        public static string IDS_WLT_PROCNAME {
            get {
                return ResourceManager.GetString("IDS_WLT_PROCNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Requête HyperFile.
        /// </summary>
        public static string IDS_WLT_QUERY {
            get {
                return ResourceManager.GetString("IDS_WLT_QUERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réel 4 octets.
        /// </summary>
        public static string IDS_WLT_R4 {
            get {
                return ResourceManager.GetString("IDS_WLT_R4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réel 8 octets.
        /// </summary>
        public static string IDS_WLT_R8 {
            get {
                return ResourceManager.GetString("IDS_WLT_R8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du lettrage.
        /// </summary>
        public static string IDS_WLT_REPNAME {
            get {
                return ResourceManager.GetString("IDS_WLT_REPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lettrage.
        /// </summary>
        public static string IDS_WLT_REPORT {
            get {
                return ResourceManager.GetString("IDS_WLT_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Requête SQL.
        /// </summary>
        public static string IDS_WLT_SQLQUERY {
            get {
                return ResourceManager.GetString("IDS_WLT_SQLQUERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Structure.
        /// </summary>
        public static string IDS_WLT_STRUCT {
            get {
                return ResourceManager.GetString("IDS_WLT_STRUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tableau à dimensions indéterminées.
        /// </summary>
        public static string IDS_WLT_TABANY {
            get {
                return ResourceManager.GetString("IDS_WLT_TABANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type file.
        /// </summary>
        public static string IDS_WLT_TC_FILE {
            get {
                return ResourceManager.GetString("IDS_WLT_TC_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type liste.
        /// </summary>
        public static string IDS_WLT_TC_LISTE {
            get {
                return ResourceManager.GetString("IDS_WLT_TC_LISTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type pile.
        /// </summary>
        public static string IDS_WLT_TC_PILE {
            get {
                return ResourceManager.GetString("IDS_WLT_TC_PILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure.
        /// </summary>
        public static string IDS_WLT_TIME {
            get {
                return ResourceManager.GetString("IDS_WLT_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclencheur (HyperFile).
        /// </summary>
        public static string IDS_WLT_TRIGGER_HF {
            get {
                return ResourceManager.GetString("IDS_WLT_TRIGGER_HF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;une structure.
        /// </summary>
        public static string IDS_WLT_TYPESTRUCT {
            get {
                return ResourceManager.GetString("IDS_WLT_TYPESTRUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier positif 1 octet.
        /// </summary>
        public static string IDS_WLT_UI1 {
            get {
                return ResourceManager.GetString("IDS_WLT_UI1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier positif 2 octets.
        /// </summary>
        public static string IDS_WLT_UI2 {
            get {
                return ResourceManager.GetString("IDS_WLT_UI2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier positif 4 octets.
        /// </summary>
        public static string IDS_WLT_UI4 {
            get {
                return ResourceManager.GetString("IDS_WLT_UI4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier positif 8 octets.
        /// </summary>
        public static string IDS_WLT_UI8 {
            get {
                return ResourceManager.GetString("IDS_WLT_UI8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entier positif non signé.
        /// </summary>
        public static string IDS_WLT_UIX {
            get {
                return ResourceManager.GetString("IDS_WLT_UIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;une fenêtre.
        /// </summary>
        public static string IDS_WLT_WIN {
            get {
                return ResourceManager.GetString("IDS_WLT_WIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;un contrôle sur une fenêtre.
        /// </summary>
        public static string IDS_WLT_WINCTRL {
            get {
                return ResourceManager.GetString("IDS_WLT_WINCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;une fenêtre.
        /// </summary>
        public static string IDS_WLT_WINNAME {
            get {
                return ResourceManager.GetString("IDS_WLT_WINNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;une procédure utilisateur avec nom de fenêtre.
        /// </summary>
        public static string IDS_WLT_WINPROCNAME {
            get {
                return ResourceManager.GetString("IDS_WLT_WINPROCNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence externe XBasic.
        /// </summary>
        public static string IDS_WLT_XBN {
            get {
                return ResourceManager.GetString("IDS_WLT_XBN", resourceCulture);
            }
        }
    }
}
