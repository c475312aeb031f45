#pragma warning disable 1591
namespace GARRIRO.Interne.Core.Navigation
{
    /// <summary>Constantes sur la navigation</summary>
    public static class Constantes
    {
        /// <summary>Nom de la fenêtre principale du projet</summary>
        public const string sNomFenetreTaskDefault = "/First";

        /// <summary>Le chemin de la fenêtre erreur</summary>
        public const string sCheminFenetreErreurWL = "/garriro.core.res;component/ErreurWL.xaml";

        /// <summary>Le chemin de la fenêtre splash-screen</summary>
        public const string sCheminFenetreSplashScreen = "/garriro.core.res;component/FenetreDemarrage.xaml";

        /// <summary>Le chemin de la classe UIFenêtre</summary>
        public const string sCheminUIFenetre = "/garriro.core.res;component/UIFenetre.xaml";

        /// <summary>
        /// Name of the navigation parameter that carries the window Identifiant.
        /// </summary>
        public const string sParametreIdentifiant = "idfen"; //!hungarian!
    }
}
