using GARRIRO.Interne.Core;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.Util
{
    /// <summary>Resultat der l'appel des méthodes de visite de la classe visiteur</summary>
    public enum eResultatVisite
    {
        /// <summary>Visite sur inache</summary>
        Invalide = -1,

        /// <summary>Continuer la visite sur le sous-éléments</summary>
        SousElement = 0,

        /// <summary>Continuer la visite sur l'élément parent</summary>
        Parent = 1,

        /// <summary>La visite est terminée</summary>
        Termine = 2,

        /// <summary>La visite a été abandonnée sans arriver au bout</summary>
        Abandon = 3,
    }

    /// <summary>Interface pour harmonisé tous les visiteurs</summary>
    public interface IVisiteur
    {
        #region Attributs à visiter
        /// <summary>Visite d'un projet</summary>
        eResultatVisite VisiteProjet(WDProjet projet);

        /// <summary>Visite d'une fenêtre</summary>
        eResultatVisite VisiteFenetre(IWDFenetre fenetre);

        /// <summary>Visite d'un champ graphique de base</summary>
        eResultatVisite VisiteChamp(IWDChamp champ);
        
        /// <summary>Visite d'une variable globale</summary>
        eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable);
        
        /// <summary>Visite d'une collection de procédures</summary>
        eResultatVisite VisiteCollection(WDCollectionProcedure collection);

        /// <summary>Visite d'une procédure</summary>
        eResultatVisite VisiteProcedure(string sNomLogique, string sNomGenere, System.Type typeObjet, object instance);
        
        /// <summary>Visite d'un menu principal</summary>
        eResultatVisite VisiteMenu(IWDMenuPrincipal menu);

        /// <summary>Visite d'un option de menu</summary>
        eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu);
        #endregion Attributs à visiter

        #region Activation de la visite de type
        /// <summary>Retourne si l'on doit visiter les fenêtres</summary>
        bool bVisiteFenetres();

        /// <summary>Retourne si l'on doit visiter les champs</summary>
        bool bVisiteChamps();

        /// <summary>Retourne si l'on doit visiter les variables</summary>
        bool bVisiteVariables();

        /// <summary>Retourne si l'on doit visiter les collections</summary>
        bool bVisiteCollections();

        /// <summary>Retourne si l'on doit visiter les procédures</summary>
        bool bVisiteProcedures();

        /// <summary>Retourne si l'on doit visiter les menus</summary>
        bool bVisiteMenus();

        /// <summary>Retourne si l'on doit visiter les options</summary>
        bool bVisiteOptionsMenu();
        #endregion Activation de la visite de type
    }
}
