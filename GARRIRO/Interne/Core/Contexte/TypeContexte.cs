using GARRIRO.Public.Core.Contexte;

namespace GARRIRO.Interne.Core.Contexte
{
    /// <summary>
    /// Description des contextes
    /// </summary>
    public enum TypeContexte
    {
        /// <summary>Le contexte VM</summary>
        CTX_EXEC = 0,

        /// <summary>Le contexte HTTP</summary>
        CTX_HTTP = 1,

        /// <summary>Le contexte ThreadManager</summary>
        CTX_THREADMANAGER = 2,

        /// <summary>Le contexte FocusManager </summary>
        CTX_FOCUSMANAGER = 3,

        /// <summary>Le contexte de fenêtres</summary>
        CTX_FENETRES = 4,

        /// <summary>Le contexte du sablier</summary>
        CTX_SABLIER = 5,

        /// <summary>Le contexte des instances de fenêtres</summary>
        CTX_INSTANCESFENETRES = 6,

        /// <summary>Le contexte de date et heure</summary>
        CTX_DATEHEURE = 7,
        /// <summary>Le contexte des jours fériés</summary>
        CTX_JOURFERIE = 8,

        /// <summary>Le contexte des info projet</summary>
        CTX_INFOPROJET = 9,
        /// <summary>Liste des accès fichiers</summary>
        CTX_FICHIER = 10,
        /// <summary>Liste des Collections existantes du projet</summary>
        CTX_COLLECTIONS = 11,
        /// <summary>Liste des fonctions Hasards</summary>
        CTX_HASARD = 12,
        /// <summary>Liste des fonctions Vibration</summary>
        CTX_VIBRO = 13,
        /// <summary>Liste des fonctions Avec des Ressources</summary>
        CTX_RESSOURCES = 14,
        /// <summary>Liste des fonctions Avec des Medias</summary>
        CTX_MEDIA = 15,
        /// <summary>Liste des fonctions Avec des Dessins</summary>
        CTX_DESSIN = 16,
        /// <summary>Liste des fonctions Avec des Souris</summary>
        CTX_SOURIS = 17,
        /// <summary>Liste des fonctions Avec des Positionnement</summary>
        CTX_GEO = 18,
        /// <summary>Liste des fonctions Avec des Chronomètres</summary>
        CTX_CHRONOMETRE = 19,
        /// <summary>Liste des fonctions Avec des Timers</summary>
        CTX_TIMER = 20,
        /// <summary>Liste des fonctions Avec des Capteurs</summary>
        CTX_CAPTEUR = 21,
        /// <summary>Liste des fonctions Avec de plusieurs fonctions</summary>
        CTX_DIVERSSTD = 22,
        /// <summary>Liste des fonctions Avec les signaux système</summary>
        CTX_SIGNAUX = 23,

        /// <summary>Fonctionnalité socket</summary>
        CTX_SOCKET = 24,
    }
}
