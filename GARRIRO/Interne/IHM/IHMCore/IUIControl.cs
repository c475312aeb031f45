using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.IHMCore;

namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Interface de Base des Controls implémentant des champs de saisie.
    /// </summary>
    public interface IUIControl
    {
        /// <summary>
        /// Référence au Control WD pointant sur ce UIControl
        /// </summary>
        WDElementIHM ChampWD { get; set; }

        /// <summary>
        /// Appelé pour récuperer la valeur d'une propriété. Les propriétés qui ne sont pas gérée par le Control,
        /// doivent appelées GetProprieteWDBase pour récupérer les valeurs mémorisées par le framework.
        /// </summary>
        /// <param name="eProp"></param>
        /// <returns></returns>
        WDObjet GetPropriete(WDObjet.EPROPRIETE eProp);

        /// <summary>
        /// Appelé par le framework a chaque modification d'une propriété. Les propriétés qui ne sont pas gérée par le
        /// Control doivent appelées SetProprieteWDBase pour mémoriser la valeur directement dans le champ WD.
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="newValue"></param>
        void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue);

        /// <summary>
        /// L'instance de champ WD appelle cette méthode lorsqu'elle detecte qu'un evennement vient
        /// d'être branché. C'est l'occasion pour le UIControl d'effectuer à ce moment les
        /// opérations qu'il souhaite. Par exemple sur un champ texte, la connexion en mode Modi permet de
        /// modifier le FontWeight en Bold.
        /// </summary>
        /// <param name="eFamille">La famille de l'évenement qui vient d'être branché.</param>
        void ActiveFamilleEvenement(FAMILLEEVENT eFamille);

        /// <summary>
        /// Déclenché lorsque l'état visuel du Control change.
        /// </summary>
        event UtilIHMCore.EtatVisuelChangedEventHandler EtatVisuelChanged;

        /// <summary>
        /// L'état visuel courant du Control.
        /// </summary>
        IHMCoreConst.eEtatVisuel EtatVisuel { get; }
    }    

    /// <summary>
    /// Aide à gérer la position des libellés et les propriétés associées.
    /// </summary>
    public enum POSITIONLIBELLE
    {
        /// <summary>
        /// -999 lies outside every position constant, so Inconnu can never be confused with a real
        /// position.
        /// </summary>
        Inconnu         = -999,
        /// <summary>
        /// SansLibelle is 1 here, which equals Interne.ExterneColonneLibre and not
        /// Interne.SansLibelle (-1); casting between the two sets of values is therefore not an
        /// identity.
        /// </summary>
        SansLibelle     = 1,
        Externe         = IHMCoreConst.Interne.ExterneLigneLibre,
        ACheval         = IHMCoreConst.Interne.ACheval,
        Interne         = IHMCoreConst.Interne.InterneLigneLibre,
        AGauche         = IHMCoreConst.Interne.InterneColonneLibre,
        /// <summary>
        /// AGaucheCentre takes the value of SansLibelle_55 (-2).
        /// </summary>
        AGaucheCentre   = IHMCoreConst.Interne.SansLibelle_55
    }

    /// <summary>
    /// Contrôle qui est autorisé à afficher un Libellé
    /// </summary>
    public interface IUIControlLibelle
    {
        /// <summary>
        /// Le Libellé qui sera affiché sur ce Control
        /// </summary>
        string Libelle { get; set; }

        /// <summary>
        /// A appeler pour appliquer une bonne fois pour toute les proprités du style de libellé
        /// </summary>
        void SetStyleLibelle(string sNomPolice, double dTaille, uint nCouleur,
                             bool bGras, bool bItalique, bool bSouligne, POSITIONLIBELLE ePosition);
    }

    /// <summary>
    /// WIndow Phone n'autorise pas l'accès à certaines propriété d'un FontControl. On abstrait
    /// l'accès à la Police via cette interface.
    /// </summary>
    public interface IFontControl
    {
        /// <summary>
        /// These members mirror the names of the Silverlight text properties, so a TextBlock or
        /// Control can implement the interface without extra code.
        /// </summary>
        FontFamily FontFamily { get; set; }
        double FontSize { get; set; }
        FontStyle FontStyle { get; set; }
        FontWeight FontWeight { get; set; }
        Brush Foreground { get; set; }
        Visibility Visibility { get; set; }
        HorizontalAlignment HorizontalAlignment { get; set; }
        VerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Retourne faux si des propriétés comme SoulignePolice, BarreePolice, etc, <b>ne sont pas</b> disponibles sur
        /// la matérielle courant.
        /// </summary>
        bool bProprieteEtenduesDispo { get; }
        /// <summary>
        /// Should only be used when bProprieteEtenduesDispo is true.
        /// </summary>
        TextDecorationCollection TextDecorations { get; set; }
    }

    /// <summary>
    /// Implémente les méthodes UI qui permettent d'interagir avec un UIControl
    /// </summary>
    public interface IUIControlPourPropriete
    {
        /// <summary>
        /// Background du control. Généralement le control lui-même sauf pour des control type complexes
        /// comme GridView.
        /// Certaines propriétés manipulent le control Background.
        /// </summary>
        Panel BackgroundControl { get; }
        /// <summary>
        /// Control équivalent au champ. Généralement identique au BackgroundControl mais peut être
        /// différent pour des control complexes type GridView.
        /// </summary>
        FrameworkElement MainControl { get; }
        /// <summary>
        /// Font properties are reached through this abstraction rather than through MainControl,
        /// since MainControl is not always a font-bearing control.
        /// </summary>
        IFontControl FontControl { get; }
        /// <summary>
        /// Retourne le topmost control. Par exemple pour ListBox retourne le ListBox.
        /// </summary>
        UIChampBase TopMostControl { get; }
    }

    /// <summary>
    /// Déclaration d'interface pour les contrôles WDChamps possédant des items
    /// C'est à cette interface que le contrôle va faire appel à changer un paramètre de type items
    /// </summary>
    public interface IWDChampAItems
    {
        /// <summary>
        /// Cette méthode est appellé a chaque fois que IWDChampOEM::OnSelectionChanged est appelée.
        /// Se sert pour notifier au WDChamp courant et en conformité avec les API WL que la sélection à changer
        /// </summary>
        /// <param name="nNouvelIndiceC">Indice en convention C de l'item sélectionné</param>
        void OnSelectionChanged(int nNouvelIndiceC);

        /// <summary>
        /// Permet de mettre à jour la sélection depuis l'instance du UIControl vers le WD. Cette méthode ne doit jamais
        /// Appelé IUIControl.SetPropriete avec Selection.
        /// </summary>
        /// <param name="NouvelleSelection"></param>
        void SetSelection(WDChamp NouvelleSelection);
    }

    #region Constantes pour Libellés et les Champs

    /// <summary>
    /// Constantes pour les Libellés et les Champs
    /// </summary>
    public static class IHMCoreConst
    {
        /// <summary>
        /// Constantes internes au framework, non accessible par les applications,
        /// elles sont ici pour savoir à quoi correspondent les positions de libellés
        /// définient dans le cencept de libellé et de champ
        /// </summary>
        public static class Interne
        {
            /// <summary>
            /// Libellé sans libellé
            /// </summary>
            public const int SansLibelle   = -1;
            /// <summary>
            /// The values 0 to 4 form the position codes; the negative values are reserved for the
            /// no-label and overlapping variants.
            /// </summary>
            public const int ExterneLigneLibre  = 0;
            public const int ExterneColonneLibre = 1;
            /// <summary>
            /// Libellé à Cheval
            /// </summary>
            public const int ACheval       = 2;
            public const int InterneLigneLibre = 3;
            public const int InterneColonneLibre = 4;
            /// <summary>
            /// Negative like SansLibelle, so a test for "value &lt; 0" catches every no-label
            /// variant as well as ACheval_55.
            /// </summary>
            public const int SansLibelle_55 = -2;
            public const int ACheval_55     = -3;
            // PENSER AUSSI A METTRE A JOUR la classe POSITIONLIBELLE plus haut
        }

        /// <summary>
        /// Constantes disponible en WL et dans le Wizard Layout
        /// </summary>
        public static class WL
        {
            /// <summary>
            /// -1 marks an unset vertical alignment; the set values run 0 to 2.
            /// </summary>
            public const int cvIndefini = -1;
            public const int cvHaut = 0;
            public const int cvMilieu = 1;
            public const int cvBas = 2;

            /// <summary>
            /// -1 marks an unset horizontal alignment; the set values run 0 to 3.
            /// </summary>
            public const int chIndefini = -1;
            public const int chGauche = 0;
            public const int chCentre = 1;
            public const int chDroite = 2;
            public const int chJustifie = 3;

            /// <summary>
            /// Orientations are strings, not integers, so that they can be compared in the switch
            /// of GEN_SysOrientationEcran and returned as given; "0" is also the fallback for any
            /// unknown value.
            /// </summary>
            public const string Orient0   = "0";
            public const string Orient90  = "90";
            public const string Orient180 = "180";
            public const string Orient270 = "270";
        }

        /// <summary>
        /// Constantes Internes correspondant aux évènements déclenchant un changement visuelle d'un champ WD.
        /// Par exemple si le champ est en état Survol, le rendu de son control sera modifié.
        /// </summary>
        public enum eEtatVisuel
        {
            /// <summary>
            /// The values are explicit and run from 0 to 4, so they can be stored or compared as
            /// integers without depending on declaration order.
            /// </summary>
            Normal          = 0,
            Enfonce         = 1,
            Grise           = 2,
            Selectionne     = 3,
            Survol          = 4,
        }
    }
    #endregion
}
