using System;
using GARRIRO.Public.Core;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Contexte;
using System.Reflection;
using GARRIRO.Interne.Util;
namespace GARRIRO.Interne.Core
{
    /// <summary>
    /// Erreur
    /// Utiliser Erreur.ThrowFatal() pour generer la curieuse
    /// Le premier paramètre est un entier : identifiant de l'erreur 
    /// Les paramètres suivants sont les paramètres du message
    /// </summary>
    public class Erreur
    {
        /// <summary>
        /// Chaine non formaté de l'erreur
        /// </summary>
        public string MessageNonFormate { get; set; }

        /// <summary>
        /// typeException is optional. When it is null, ThrowFatal raises a plain WDException.
        /// </summary>
        public Erreur(string MessageNonFormate, Type typeException = null)
        {
            this.MessageNonFormate = MessageNonFormate;
            TypeException = typeException;
        }


        public Type TypeException { get; set; }

        /// <summary>
        /// Génére une erreur fatale
        /// </summary>
        static public void ThrowFatal( Erreur e, params object[] args)
        {
            WDException wde = null;
            if (e.TypeException == null)
                wde = new Public.Core.WDException(e, args);
            else
            {
                // The subclass must have a constructor taking (Erreur, object[]). The lookup uses
                // the runtime type of e, so an Erreur subclass needs a matching signature. Without
                // one, the code falls back to a plain WDException.
                ConstructorInfo ci = e.TypeException.GetConstructor(new Type[] {  e.GetType(), args.GetType() });
                if (ci != null)
                    wde = ci.Invoke(new object[] {  e, args }) as WDException;
                else
                    wde = new Public.Core.WDException(e, args);
            }
            // Il y a des cas d'exec sans contexte : les tests unitaires des parser de pcode ex: Test UTI_COMPILED
            ContexteExecution wdctx = ContexteExecution.s_GetContexteExecutionCourant();
            // The execution context is notified before the throw, so the error is recorded even if
            // a caller catches the exception.
            Throw.IfNull(wdctx);
            wdctx.NotifieErreurFatale(wde);
            throw wde;
        }

        /// <summary>
        /// Génère une erreur fatale avec l'erreur système en exception interne
        /// </summary>
        static public void ThrowFatalAvecErreurSysteme(Erreur e, System.Exception innerException, params object[] args)
        {
            
            WDException wde = null;
            if (e.TypeException == null)
                wde = new Public.Core.WDException(e, innerException, args);
            else
            {
                // The constructor is matched on the runtime type of innerException, so a
                // constructor declared with System.Exception is not found for a subclass. A null
                // innerException throws at this point.
                ConstructorInfo ci = e.TypeException.GetConstructor(new Type[] { e.GetType(), innerException.GetType(), args.GetType() });
                if (ci != null)
                    wde = ci.Invoke(new object[] {  e, innerException, args }) as WDException;
                else
                    wde = new Public.Core.WDException(e, innerException, args);
            }
            ContexteExecution wdctx = ContexteExecution.s_GetContexteExecutionCourant();
            Throw.IfNull(wdctx);
            wdctx.NotifieErreurFatale(wde);
            throw wde;
        }

        /// <summary>
        /// Génére une erreur non fatale
        /// </summary>
        /// <remarks>
        /// Les erreurs non fatales ne sont pas gérées fonctionnellement, mais juste d'un 
        /// point de vue technique. En cas d'erreurs non fatale en cours le système retournera 
        /// des valeurs neutres pour que l'application puisse se terminer.
        /// </remarks>
        static public void NotifieNonFatal(Erreur e, params object[] args)
        {
            ContexteExecution wdctx = ContexteExecution.s_GetContexteExecutionCourant();
            Throw.IfNull(wdctx);
            // The message is formatted immediately with args. A brace in MessageNonFormate without
            // matching args throws a FormatException.
            wdctx.NotifieErreurNonFatale(new ErreurNonFatale(String.Format(e.MessageNonFormate, args)));
        }

        static public void NotifieNonFatal(WDException e)
        {
            ContexteExecution ctx = ContexteExecution.s_GetContexteExecutionCourant();
            Throw.IfNull(ctx);
            // Clears the pending fatal error for e, then reports the same message as non-fatal.
            ctx.RAZErreurFatale(e);
            ctx.NotifieErreurNonFatale(new ErreurNonFatale(e.Message));
        }



        /// <summary>
        /// Génère une erreur non fatale avec l'erreur système
        /// </summary>
        static public void NotifieNonFatalAvecErreurSysteme(Erreur e, System.Exception exception, params object[] args)
        {
            // Resolves the context through the manager rather than s_GetContexteExecutionCourant,
            // so it can create one on demand.
            ContexteExecution wdctx = ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC) as ContexteExecution ;
            Throw.IfNull(wdctx);
            wdctx.NotifieErreurNonFatale(new ErreurNonFatale(String.Format(e.MessageNonFormate, args), exception));
        }

        public static void Exception()
        {
            
        }

        public static void Generation(String sMessageErreur)
        {
            // The message box must be shown on the UI thread. The call is marshalled there
            // whatever thread raised the error.
            SmartDispatch.s_DansThreadUI(() =>
            {
                // OK carries on, while Cancel ends the program.
                if (System.Windows.MessageBox.Show(String.Format(GARRIRO.MSG.Core.IDS_ERREUR_GENERATION, sMessageErreur), "", System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.Cancel)
                {
                    // Quitter => comportement 8 de l'OT
                    Navigation.Util.FinProgramme(false, null) ;
                }
            }
            );
        
        }
    }
}

namespace GARRIRO.Interne.Core 
{

    /// <summary>
    /// Description des erreurs de CORE
    /// </summary>
    public static class ErreurCore
    {
        //
        //  --- LES ERREURS ---
        /// <summary>
        /// Longueur de la chaine négative
        /// </summary>
        public static Erreur LONGUEUR_CHAINE_NEGATIVE { get { return new Erreur(GARRIRO.MSG.Core.IDS_LONGUEUR_CHAINE_NEGATIVE); } }
        /// <summary>
        /// Position dans la chaine négative
        /// </summary>
        public static Erreur POSITION_CHAINE_NEGATIVE { get { return new Erreur(GARRIRO.MSG.Core.IDS_POSITION_CHAINE_NEGATIVE); } }
        /// <summary>
        /// Element non trouvé
        /// </summary>
        public static Erreur ELEMENT_INCONNU { get { return new Erreur(GARRIRO.MSG.Core.IDS_ELEMENT_INCONNU); } }

        /// <summary>
        /// Each property returns a new Erreur, so setting TypeException on one instance never
        /// affects the others.
        /// </summary>
        public static Erreur PARAM_INVALIDE { get { return new Erreur(GARRIRO.MSG.Core.IDS_ERR_INVALIDPARAMCONSTANT); } }

        public static Erreur VALEUR_RETOUR_ATTENDUE { get { return new Erreur(GARRIRO.MSG.Core.IDS_VALEUR_RETOUR_ATTENDUE); } }


        //
        // --- ERREUR GERE EN EXCEPTION
        //
        #region ERREUR GERE EN EXCEPTION

        /// <summary>
        /// Format Date Longue invalide
        /// </summary>
        public static Erreur ERR_DAT_DATELONG8 { get { return new Erreur(MSG.Core.IDS_ERR_DAT_DATELONG8); } }
        /// <summary>
        /// Heure invalide
        /// </summary>
        public static Erreur ERR_DAT_HEURECHAINEINVALIDE { get { return new Erreur(MSG.Core.IDS_ERR_DAT_HEURECHAINEINVALIDE); } }
        /// <summary>
        /// Jour invalide
        /// </summary>
        public static Erreur ERR_DAT_JOURINVALIDE { get { return new Erreur(MSG.Core.IDS_ERR_DAT_JOURINVALIDE); } }
        /// <summary>
        /// Mois invalide
        /// </summary>
        public static Erreur ERR_DAT_MOISINVALIDE { get { return new Erreur(MSG.Core.IDS_ERR_DAT_MOISINVALIDE); } }
        /// <summary>
        /// Date invalide
        /// </summary>
        public static Erreur DATE_INVALIDE { get { return new Erreur(MSG.Core.IDS_DATE_INVALIDE); } }
        /// <summary>
        /// Format date invalide
        /// </summary>
        public static Erreur ERR_DAT_DATECHAINEINVALIDE { get { return new Erreur(MSG.Core.IDS_ERR_DAT_DATECHAINEINVALIDE); } }
        /// <summary>
        /// Opération interdite
        /// </summary>
        public static Erreur OPERATION_INTERDITE_UNAIRE { get { return new Erreur(MSG.Core.IDS_OPERATION_INTERDITE_UNAIRE); } }
        /// <summary>
        /// Opération interdite
        /// </summary>
        public static Erreur OPERATION_INTERDITE { get { return new Erreur(MSG.Core.IDS_OPERATION_INTERDITE); } }
        /// <summary>
        /// // Pas au niveau le plus élevé acceptable
        /// </summary>
        public static Erreur ERR_DAT_PASAN0 { get { return new Erreur(MSG.Core.IDS_ERR_DAT_PASAN0); } }
        /// <summary>
        /// // Division par zéro
        /// </summary>
        public static Erreur DIVISION_ZERO { get { return new Erreur(MSG.Core.IDS_DIVISION_ZERO); } }
        /// <summary>
        /// // Conversion invalide
        /// </summary>
        public static Erreur CONVERSION_INVALIDE { get { return new Erreur(MSG.Core.IDS_CONVERSION_INVALIDE); } }
        /// <summary>
        /// 		// Propriété refusée
        /// </summary>
        public static Erreur PROPRIETE_INTERDITE { get { return new Erreur(MSG.Core.IDS_PROPRIETE_INTERDITE) { TypeException = typeof(ProprieteInterditeException) }; } }        // Propriété refusée

        /// <summary>
        /// Appel d'une methode synchone dans le thread UI
        /// </summary>
        public static Erreur METHODESYNCHONE_DANS_UITHREAD { get { return new Erreur(MSG.Core.IDS_METHODESYNCHONE_DANS_UITHREAD); } }

        /// <summary>
        /// Raised when a call made from a secondary thread is not allowed.
        /// </summary>
        public static Erreur METHODE_DANS_THREADSECONDAIRE { get { return new Erreur(MSG.Core.IDS_METHODE_DANS_THREADSECONDAIRE); } }
        
        /// <summary>
        /// // Thread (ou fenetre ODA) existant
        /// </summary>
        public static Erreur THREAD_EXISTANT { get { return new Erreur(MSG.Core.IDS_THREAD_EXISTANT); } }

        /// <summary>
        /// Variable globale inexistante.
        /// </summary>
        public static Erreur VARIABLE_GLOBALE_INEXISTANTE { get { return new Erreur(MSG.Core.IDS_ERREURVARIABLEGLOBALEINEXISTANTE); } }
        /// <summary>
        /// Valeur incorrecte pour la propriété indiquée.
        /// </summary>
        public static Erreur VALEUR_PROPRIETE_INVALIDE{ get { return new Erreur(MSG.Core.IDS_ERREURVALEURPROPRIETEINVALIDE); } }
        /// <summary>
        /// Indice en dehors des limites autorisées
        /// </summary>
        public static Erreur INDICE_INVALIDE { get { return new Erreur(MSG.Core.IDS_ERREURINDICEINVALIDE); } }
        /// <summary>
        /// Nom de fenêtre inconnu
        /// </summary>
        public static Erreur FENETRE_INCONNUE{ get { return new Erreur(MSG.Core.IDS_ERREURFENETREINCONNUE); } }
        /// <summary>
        /// % % La fenêtre n'est plus ouverte
        /// </summary>
        public static Erreur FENETRE_PAS_OUVERTE { get { return new Erreur(GARRIRO.MSG.Core.IDS_ERREUR_FENETRE_PAS_OUVERTE); } }
        /// <summary>
        /// % % Aucune syntaxe supportée par le serveur distant n'a été trouvée par le client
        /// </summary>
        public static Erreur AUCUNE_SYNTAXE_EXEC { get { return new Erreur(GARRIRO.MSG.Core.IDS_AUCUNE_SYNTAXE_EXEC); } }
        /// <summary>
        /// % % Erreur affectation interdite (Java)
        /// </summary>
        public static Erreur AFFECTATION_INTERDITE_EXEC { get { return new Erreur(GARRIRO.MSG.Core.IDS_AFFECTATION_INTERDITE_EXEC); } }
        /// <summary>
        /// % % Manque de mémoire.
        /// </summary>
        public static Erreur NO_MORE_MEMORY { get { return new Erreur(GARRIRO.MSG.Core.IDS_NO_MORE_MEMORY); } }
        /// <summary>
        /// % % Libération impossible. Variable déclarée "statique".
        /// </summary>
        public static Erreur FREE_STATIQUE { get { return new Erreur(GARRIRO.MSG.Core.IDS_FREE_STATIQUE); } }
        /// <summary>
        /// % % Variable non initialisée
        /// </summary>
        public static Erreur VARIABLE_NON_INITIALISEE { get { return new Erreur(GARRIRO.MSG.Core.IDS_VARIABLE_NON_INITIALISEE); } }
        /// <summary>
        /// Paramètre manquant ou de type incorrect pour une conversion TEXTE en HFsql.
        /// </summary>
        public static Erreur CONVERSION_PARAM_INVALIDE { get { return new Erreur(GARRIRO.MSG.Core.IDS_CONVERSION_PARAM_INVALIDE); } }
        /// <summary>
        /// % % Type d'élément incorrect pour l'action WIN_Phone
        /// </summary>
        public static Erreur TYPE_ELEMENT_WIN_PHONE{ get { return new Erreur(GARRIRO.MSG.Core.IDS_TYPE_ELEMENT_WIN_PHONE); } }
        /// <summary>
        /// % % Valeur incorrecte pour la propriété précisée
        /// </summary>
        public static Erreur VALEUR_PROPRIETE { get { return new Erreur(GARRIRO.MSG.Core.IDS_VALEUR_PROPRIETE); } }
        /// <summary>
        /// % % Longueur de la chaîne comme position trop grande
        /// </summary>
        public static Erreur SUBSTRING_STRING { get { return new Erreur(GARRIRO.MSG.Core.IDS_SUBSTRING_STRING); } }
        /// <summary>
        /// % % Procédure inconnue
        /// </summary>
        public static Erreur PROCEDURE_INCONNUE { get { return new Erreur(GARRIRO.MSG.Core.IDS_PROCEDURE_INCONNUE); } }
        /// <summary>
        /// % % POO: L'affectation n'est p
        /// </summary>
        public static Erreur POO_AFFECTATION_INTERDITE { get { return new Erreur(GARRIRO.MSG.Core.IDS_POO_AFFECTATION_INTERDITE); } }
        /// <summary>
        /// % % Variable non initialisée ou ce n'est pas un objet
        /// </summary>
        public static Erreur VARIABLE_PAS_OBJET { get { return new Erreur(GARRIRO.MSG.Core.IDS_VARIABLE_PAS_OBJET); } }
        /// <summary>
        /// % % POO: Nom de propriété ou méthode inconnu
        /// </summary>
        public static Erreur POO_MEMBRE_INCONNU{ get { return new Erreur(GARRIRO.MSG.Core.IDS_POO_MEMBRE_INCONNU); } }
        /// <summary>
        /// % % POO: Nom de classe inconnu
        /// </summary>
        public static Erreur POO_CLASSE_INCONNUE{ get { return new Erreur(GARRIRO.MSG.Core.IDS_POO_CLASSE_INCONNUE); } }
        /// <summary>
        /// % % POO: Il est interdit d'instancier un nouvel objet d'une classe dans un tableau de même classe
        /// </summary>
        public static Erreur CONSTR_CLASS_IN_TAB { get { return new Erreur(GARRIRO.MSG.Core.IDS_CONSTR_CLASS_IN_TAB); } }
        /// <summary>
        /// % % POO: Plus de 4 dimensions dans un tableau d'objet
        /// </summary>
        public static Erreur TABLEAU_MAX_DIMENSION { get { return new Erreur(GARRIRO.MSG.Core.IDS_TABLEAU_MAX_DIMENSION); } }
        /// <summary>
        /// % % POO: Changement de taille de tableau incohérent avec la sous dimension
        /// </summary>
        public static Erreur TABLEAU_VALEUR_COHERENT { get { return new Erreur(GARRIRO.MSG.Core.IDS_TABLEAU_VALEUR_COHERENT); } }
        /// <summary>
        /// % % Syntaxe non supportée pour la cible (Server / HTML, WEBDEV / etc)
        /// </summary>
        public static Erreur SYNTAXE_NONSUPPORTE { get { return new Erreur(GARRIRO.MSG.Core.IDS_SYNTAXE_NONSUPPORTE); } }
        /// <summary>
        /// % % Syntaxe autorisée uniquement dans une fenêtre
        /// </summary>
        public static Erreur MAFENETRE_SANS_FENETRE { get { return new Erreur(MSG.Core.IDS_MAFENETRE_SANS_FENETRE); } }

        /// <summary>
        /// % % Syntaxe inconnue en l'absence d'objet
        /// </summary>
        public static Erreur MOIMEME_SANS_OBJET { get { return new Erreur(MSG.Core.IDS_MOIMEME_SANS_OBJET); } }

        /// <summary>
        /// % % Chaîne DINO non allouée
        /// </summary>
        public static Erreur DINO_PAS_ALLOUE { get { return new Erreur(MSG.Core.IDS_DINO_PAS_ALLOUE); } }
        /// <summary>
        /// % % Chaîne de caractères non allouée
        /// </summary>
        public static Erreur DYNAMIQUE_PAS_ALLOUE { get { return new Erreur(MSG.Core.IDS_DYNAMIQUE_PAS_ALLOUE); } }
        /// <summary>
        /// % % POO: Affectation impossible avec un type null
        /// </summary>
        public static Erreur TYPE_NON_NULL { get { return new Erreur(MSG.Core.IDS_TYPE_NON_NULL); } }
        /// <summary>
        /// % % POO: appel d'une méthode inconnu
        /// </summary>
        public static Erreur METHODE_INCONNUE { get { return new Erreur(MSG.Core.IDS_METHODE_INCONNUE); } }
        /// <summary>
        /// % % POO: echec de l'invocation d'une méthode
        /// </summary>
        public static Erreur ECHEC_INVOCATION { get { return new Erreur(MSG.Core.IDS_ECHEC_INVOCATION); } }
        /// <summary>
        /// % % POO: Affectation impossible avec une variable non allouée
        /// </summary>
        public static Erreur AFFECTATION_PAS_ALLOUE { get { return new Erreur(MSG.Core.IDS_AFFECTATION_PAS_ALLOUE); } }
        /// <summary>
        /// 	% % Interdit de fermer une fenêtre en cours de chargement ou une fenêtre cachée
        /// </summary>
        public static Erreur FERME_INTERDIT_SUR_FENETRE_CACHEE { get { return new Erreur(MSG.Core.IDS_FERME_INTERDIT_SUR_FENETRE_CACHEE); } }

        /// <summary>
        /// 	% % La fonction ne supporte pas le type de variable passé en paramètre
        /// </summary>
        public static Erreur FONCTION_INTERDITE_TYPE { get { return new Erreur(MSG.Core.IDS_FONCTION_INTERDITE_TYPE); } }

        #endregion
    }
}

namespace GARRIRO.Public.Core
{
    public static class ErreurGeneration
    {
        public static void GEN_Erreur(String sMessageErreur)
        {
            Interne.Core.Erreur.Generation(sMessageErreur);
        }
    }
}
