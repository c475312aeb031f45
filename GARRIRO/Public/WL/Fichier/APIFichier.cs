using System.IO;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Interne.WL.Fichier;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.WL.Fichier;
using System;
using System.Text;

namespace GARRIRO.Public.WL.Fichier
{
    /// <summary>
    /// Static entry points for the file functions of the application language. Each method wraps
    /// its call in an AutoNotifieFonctionWL scope and converts the .NET result into a runtime value
    /// type (WDEntier, WDBooleen, WDChaine, WDBuffer). Handle-based functions go through the
    /// ContexteFichier instance. Path-based functions call static members of ContexteFichier or
    /// DiskFile and need no instance.
    /// </summary>
    public static class APIFichier
    {
		/// <summary>
		/// Ouvrir le fichier dont le nom est passé en paramètre
		/// </summary>
		/// <param name="strChemin">Chemin vers le fichier</param>
		/// <param name="nMode">Le mode d'ouverture du fichier<br/>Combinaison logique des constantes<br/></param>
		/// <returns></returns>
		public static GARRIRO.Public.Core.Types.WDEntier GEN_FOuvre(
            string strChemin,
            int nMode = 3)
        {
            // The result is assigned inside the using block but returned after it. This way the
            // notification scope is disposed before the caller receives the value. The same shape
            // is repeated in every method below.
            GARRIRO.Public.Core.Types.WDEntier retour;
            // The notification scope identifies this call as fOuvre. The variable only has to live
            // for the duration of the block. Its Dispose at the closing brace is what ends the
            // scope.
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fOuvre, false))
            {
                // Open handles are held by the ContexteFichier instance. Without it, no handle can
                // be created or looked up, so its absence is turned into an exception rather than
                // a returned error code.
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // The default mode of 3 applies when the caller omits nMode. The handle or error
                // code from nOuvreFichier is passed through unchanged as an integer.
                retour = new GARRIRO.Public.Core.Types.WDEntier(ctxFichier.nOuvreFichier(strChemin, nMode));
            }
            return retour;
        }

        /// <summary>
        /// Fermer un fichier ouvert à l’aide de la fonction fOuvre
        /// </summary>
        /// <param name="nIdFichier"> identifiant du fichier à fermer</param>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDEntier GEN_FFerme(int nIdFichier)
        {
            GARRIRO.Public.Core.Types.WDEntier retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fFerme, false))
            {
                // Closing a handle needs the same instance that opened it, because handles are
                // only meaningful within that context.
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                retour = new GARRIRO.Public.Core.Types.WDEntier(ctxFichier.nFermeFichier(nIdFichier));
            }
            return retour;
        }

		/// <summary>
		/// Créer un fichier dont le nom est spécifé en paramètre
		/// </summary>
		/// <param name="strChemin">Chemin du fichier à créer</param>
		/// <param name="nMode">
		/// Le mode d'ouverture du fichier est une combinaison logique des constantes car à cela pour lire/écrire sur le fichier 
		/// :=foLb (par défaut) (lecture binaire ) | foEb (écriture binaire ) | foPtTxt (lecture écriture de type texte avec 
		/// séparateur (équivalent foWb|foEb ) | foRandom (accès aléatoire sur le fichier ) | foAppendb (positionne 
		/// automatiquement sur la fin du fichier avant d'écrire ) | foTailleFix (le fichier créé possède une taille fixe) | 
		/// foNormal (fichier créé à l'aide des attributs par défaut d'un fichier ) | Fichier caché (foSysteme) (fichier créé 
		/// possédant l'attribut caché d'un fichier ) | Fichier système (foCaché) (fichier créé possédant l'attribut système 
		/// d'un fichier ) | foRwExclusif (ouverture en lecture+écriture automatique et exclusive du fichier ) | foReadOnly 
		/// (ouverture en lecture seule)
		/// </param>
		/// <returns>
		/// <para></para>
		/// </returns>
		public static GARRIRO.Public.Core.Types.WDEntier GEN_FCree(
            string strChemin,
            int nMode = 0)
        {
            GARRIRO.Public.Core.Types.WDEntier retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fCree, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // Unlike fOuvre, the default mode here is 0. A file created without an explicit
                // mode is therefore not opened with the same flags as one opened by default.
                retour = new GARRIRO.Public.Core.Types.WDEntier(ctxFichier.nCreeFichier(strChemin, nMode));
            }
            return retour;
        }

		/// <summary>
		/// Redéfinir la taille de la fin d’un fichier ouvert en mode 
		/// foEb ou foRwExclusif.
		/// </summary>
		/// <param name="nIdFichier"> 
		/// Identifiant du fichier d’origine
		/// </param>
		/// <param name="lNouvelleTaille">
		/// Nouvelle taille du fichier
		/// </param>
		/// <returns>True ou false</returns>
		public static GARRIRO.Public.Core.Types.WDBooleen GEN_FChangeTaille(
            int nIdFichier,
            long lNouvelleTaille)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fChangeTaille, false))
            {
                // Resizing works on an already open handle, so the instance that owns the handle
                // table is required.
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // The size is a long, so files larger than 2 GB can be addressed. The context
                // reports success as a bool, which is wrapped as a runtime boolean.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ctxFichier.bChangeTailleFichier(nIdFichier, lNouvelleTaille));
            }
            return retour;
        }

		/// <summary>
		/// Savoir si un fichier existe
		/// </summary>
		/// <param name = "strChemin">
		/// Chemin complet vers le fichier
		/// </param>
		/// <returns>Booléen</returns>
		///<remarks>
		///Remarque :
		/// Si la fonction échoue (paramètres incorrects), la fonction déclenche une 
		/// erreur non fatale et renvoie la valeur False. La fonction fErreurDéclenche 
		/// renvoi True.
		///</remarks>
		public static GARRIRO.Public.Core.Types.WDBooleen GEN_FFichierExiste(
            string strChemin)
        {

            GARRIRO.Public.Core.Types.WDBooleen retour;

            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fFichierExiste, false))
            {
               // Existence checks are static and need no open handle. This is why there is no
               // ContexteFichier.Instance lookup or null check here.
               retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bFichierExiste(strChemin));
            }
            return retour;

        }

        /// <summary>
        /// Savoir si le répertoire dont on fourni le chemin existe
        /// </summary>
        /// <param name="strChemin"> 
        /// Chemin complet vers le répertoire
        /// </param>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FRepertoireExiste(string strChemin)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fRepertoireExiste, false))
            {
                // As with fFichierExiste, this check works on the path alone and never touches the
                // handle table.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bRepertoireExiste(strChemin));
            }
            return retour;
        }

		/// <summary>
		/// Se déplacer sur une position déterminée dans un fichier dont l'identifiant est spécifié en paramètre
		/// </summary>
		/// <param name="nIdFichier"> 
		/// identifiant du fichier
		/// </param>
		/// <param name="lDeplacement">
		/// Valeur du déplacement à exécuter 
		/// </param>
		/// <param name="nPosition">
		/// Position de référence qui peut prendre les valeurs suivantes :
		/// poStart
		/// poEnd
		/// poPosition
		/// </param>
		/// <returns></returns>
		public static GARRIRO.Public.Core.Types.WDEntier8 GEN_FPositionne(
            int nIdFichier,
            long lDeplacement,
            int nPosition)
        {
            GARRIRO.Public.Core.Types.WDEntier8 retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fPositionne, false))
            {
                // Seeking moves the current position of an open handle, so the owning instance is
                // needed.
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // Both the offset and the returned position are 64-bit, which is why the result is
                // a WDEntier8 rather than a WDEntier. nPosition selects the reference point, such
                // as start, end or current position, and is passed through without being checked
                // here.
                retour = new GARRIRO.Public.Core.Types.WDEntier8(ctxFichier.nPositionneFichier(nIdFichier, lDeplacement, nPosition));
            }
            return retour;
        }

        /// <summary>
        /// Supprimer le fichier dont le nom est spécifié en paramètre
        /// <em>Cette procédure est 
        /// compatible RAD Windows dans la mesure où le fichier est ouvert en 
        /// foRWExclusif pour le supprimer (validité fichier).</em>
        /// </summary>
        /// <param name="strChemin"> 
        /// Chemin complet vers la ressource à supprimer
        /// </param>
        /// <example>
        /// Retour de la fonction :
        /// Succès : 
        /// Valeur : True
        /// Echec: 
        /// Valeur : False
        /// </example>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FSupprime(string strChemin)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fPositionne, false))
            {
                // Deletion is by path, not by handle, so no instance lookup is needed.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bSupprimeFichier(strChemin));
            }
            return retour;
        }

        /// <summary>
        /// Reads up to nLongeur bytes from the current position of an open handle. The data is
        /// returned as a binary buffer rather than a string.
        /// </summary>
        public static GARRIRO.Public.Core.Types.WDBuffer GEN_FLit(
            int nIdFichier,
            int nLongeur)
        {
            GARRIRO.Public.Core.Types.WDBuffer retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fLit, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // The buffer wraps whatever LitFichier returns, so a short read near the end of
                // the file yields a shorter buffer.
                retour = new GARRIRO.Public.Core.Types.WDBuffer(ctxFichier.LitFichier(nIdFichier, nLongeur));
            }
            return retour;
        }

        /// <summary>
        /// Ecrire des données dans un fichier dont l'identifiant est passé en paramètre
        /// </summary>
        /// <param name="nIdFichier"> 
        /// Identifiant du fichier 
        /// </param>
        /// <param name="donnee"> 
        /// Données à écrire 
        /// </param>
        /// <param name="nLongeur"> 
        /// Longueur des données à écrire  
        /// <em>Si 
        /// aucune longueur réelle des données à écrire n'est spécifiée, la 
        /// longueur prise en compte par la fonction prend la longueur des données 
        /// à écrire.</em> 
        /// Remarque :
        /// Le programme ne peut pas écrire plus de 32760 octets à la fois. 
        /// Pour écrire au-delà de 32 Ko, il faut se synchroniser sur les octets en 
        /// utilisant la fonction fPositionne().
        /// </param>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDEntier GEN_FEcrit(
            int nIdFichier,
            GARRIRO.Public.Core.Types.WDObjet donnee,
            int nLongeur = -1)
        {
            GARRIRO.Public.Core.Types.WDEntier retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fEcrit, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // The default nLongeur of -1 is passed through unchanged. According to the
                // parameter documentation above, it means the whole length of the data is written.
                retour = new GARRIRO.Public.Core.Types.WDEntier(ctxFichier.nEcritFichier(nIdFichier, donnee, nLongeur));
            }
            return retour;
        }


        /// <summary>
        /// Récupérer la taille d'un fichier ouvert en foEb ou foRwExclusif à l’aide 
        /// de LIB_FOuvre.
        /// </summary>
        /// <param name="nIdFIchier"> 
        /// Identifiant du fichier dont on veut envoyer la taille
        /// </param>
        /// <example>
        /// Retour de la fonction :
        /// Taille : La taille du fichier
        /// Echec : 
        /// Valeur : -1
        /// </example>
        /// <returns></returns>
		public static GARRIRO.Public.Core.Types.WDEntier8 GEN_FTaille(int nIdFIchier)
        {
            // The size is returned as a 64-bit integer. According to the documentation above, -1
            // signals failure and fits in the same type as valid sizes.
            GARRIRO.Public.Core.Types.WDEntier8 retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fTaille, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                retour = new GARRIRO.Public.Core.Types.WDEntier8(ctxFichier.lTailleFichier(nIdFIchier));
            }
            return retour;
        }

		/// <summary>
		/// Récupérer le nom d'un fichier ouvert à l’aide de LIB_FOuvre
		/// </summary>
		/// <param name = "nIdFIchier">
		/// Identifiant du fichier ouvert à l’aide de LIB_FOuvre
		/// </param>
		/// 
		/// <returns>Retour de la fonction:
		/// <para>Succès
		/// Valeur : Le nom du fichier dont la référence est transmise
		/// </para><para>Echec
		/// Valeur : Chaîne vide ""
		/// </para></returns>
		public static GARRIRO.Public.Core.Types.WDChaine GEN_FNomFichier(int nIdFIchier)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fNomFichier, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // According to the documentation above, an unknown handle yields an empty string
                // rather than an exception.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ctxFichier.sNomFichier(nIdFIchier));
            }
            return retour;
        }

		/// <summary>
		/// Extraire une portion de chemin à partir du chemin d'un fichier
		/// </summary>
		/// <param name = "sChemin">
		/// Chemin d'accès à analyser
		/// </param>
		/// <param name = "nPortion">
		/// Portion du chemin à extraire. Les trois constantes suivantes sont utilisées :
		/// flDrive : Extraire sous la forme d'une chaîne le drive ou la racine du réseau
		/// flChemin : Extraire sous la forme d'une chaîne le répertoire
		/// flFichier : Extraire sous la forme d'une chaîne le nom du fichier ou la 
		/// chaîne vide "" si le paramètre ne contient pas le nom d'un fichier.
		/// </param>
		/// 
		/// <returns>Variant:
		/// <code> Portion de chemin extraite</code>
		/// </returns>
		/// <remarks>
		///Remarque : 
		/// Si le chemin spécifié en paramètre ne correspond pas au répertoire 
		/// passé en paramètre, la fonction déclenche une erreur non bloquante. 
		/// La fonction fErreurDéclenche sera alors à True.
		///</remarks>
		public static GARRIRO.Public.Core.Types.WDChaine GEN_FExtraitChemin(
            string sChemin,
            int nPortion)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fExtraitChemin, false))
            {
                // Path splitting works on the string alone and needs no open file. nPortion
                // selects the drive, folder or file-name part.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ContexteFichier.s_sExtraitChemin(sChemin, nPortion));
            }
            return retour;
        }

		/// <summary>
		/// Créer un répertoire dont le nom complet est spécifié en paramètre
		/// </summary>
		/// <param name = "sChemin">
		/// Chemin complet du répertoire à créer
		/// </param>
		/// <returns>Booléen
		/// </returns>
		public static GARRIRO.Public.Core.Types.WDBooleen GEN_FRepCree(
            string sChemin)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fRepCree, false))
            {

                // Folder creation is by path, so no handle context is involved.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bCreeRepertoire(sChemin));
            }
            return retour;
        }

        /// <summary>
        ///Supprimer un répertoire donné
        /// </summary>
        /// <param name="sChemin"> 
        /// Chemin du répertoire à supprimer 
        /// </param>
        /// <param name="nOptions"> 
        /// Option permettant d’indiquer si la fonction retourne une erreur quand le répertoire est pas vide et quand il est vide. 
        /// Les constantes suivantes sont utilisées :  
        /// rdEmptyDir (Default) : Erreur si le répertoire contient des fichiers ou des 
        /// sous répertoires
        /// rdUnEmptyDir : Erreur si le répertoire est déjà supprimé
        /// </param>
        /// <example>
        /// Retour de la fonction :
        /// True en cas de succès
        /// Booléen :False en cas d'échec ( par exemple, le répertoire n'existe pas ou n'est pas vide)
        /// </example>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FRepSupprime(
        string sChemin,
        int nOptions = 0)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fRepSupprime, false))
            {

                // With the default nOptions of 0, the meaning given in the documentation above
                // applies: the call fails if the folder still contains files or subfolders.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bSupprimeRepertoire(sChemin, nOptions));
            }
            return retour;
        }

        /// <summary>
        /// Comparer 2 fichiers
        /// </summary>
        /// <param name="sFichier1">
        /// Chemin d'accès du fichier 1 (pour des chaînes, tableaux ou structures)
        /// </param>
        /// <param name="sFichier2">
        /// Chemin d'accès du fichier 2 (pour des chaînes, tableaux ou structures)
        /// </param>
        /// <returns>Retour de la fonction:
        /// 0 Succès
        ///-1 Fichier 1 plus grand
        ///1 Fichier 2 plus grand
        ///-2 Fichier 1 introuvable
        ///2 Fichier 2 introuvable
        ///-3...-9 Ouverture en échec du fichier (-3 (fichier 1) à -9 (fichier 7))
        ///3 à 9 Fichier 1 à 7 différent
        ///</returns>
        public static GARRIRO.Public.Core.Types.WDEntier GEN_FCompare(
            string sFichier1,
            string sFichier2)
        {
            GARRIRO.Public.Core.Types.WDEntier retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fCompare, false))
            {

                // The comparison opens both files by path. The integer code is returned unchanged,
                // and its sign tells which file differs or is missing, as listed in the
                // documentation above.
                retour = new GARRIRO.Public.Core.Types.WDEntier(ContexteFichier.s_nCompareFichier(sFichier1, sFichier2));
            }
            return retour;
        }

        /// <summary>
        /// Lire tout le contenu d’un fichier texte en fonction du chemin d’accès complet de ce fichier.
        /// </summary>
        /// <param name="sChemin">
        /// Nom du fichier texte que l'on souhaite lire
        /// </param>
        /// <example>
        /// Valeur retournée :
        /// Tout le contenu du fichier s'il a été lu sans erreur
        /// Si une erreur se produit et si elle n’est pas bloquante, la fonction retourne une chaîne vide.
        /// </example>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDChaine GEN_FChargeTexte(
            string sChemin)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fChargeTexte, false))
            {
                // The whole file is read into one string. According to the documentation above, a
                // non-blocking error gives an empty string instead of an exception.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ContexteFichier.s_sChargeTexte(sChemin));
            }
            return retour;
        }


        /// <summary>
        /// Reads the entire file at sChemin as raw bytes into a buffer, without any text decoding.
        /// This is the binary counterpart of fChargeTexte.
        /// </summary>
        public static GARRIRO.Public.Core.Types.WDBuffer GEN_FChargeBuffer(
            string sChemin)
        {
            GARRIRO.Public.Core.Types.WDBuffer retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fChargeBuffer, false))
            {
                retour = new GARRIRO.Public.Core.Types.WDBuffer(ContexteFichier.s_ChargeBinaire(sChemin));
            }
            return retour;
        }

        /// <summary>
        /// Permet de sauver un fichier texte ou binaire en fonction du chemin d’accès complet de ce fichier. 
        /// </summary>
        /// <param name="strChemin">
        /// Chemin d'accès du fichier contenant le texte ou les données binaires
        /// </param>
        /// <param name="contenu">
        /// Données à écrire dans le fichier
        /// <para></para></param>
        /// <example>
        /// Retour de la fonction :
        /// True en cas de succès
        /// Booléen :False en cas d'échec 
        /// </example>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FSauveTexte(
            string strChemin,
            GARRIRO.Public.Core.Types.WDObjet contenu)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;

            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fSauveTexte, false))
            {
                // The argument may be a reference or wrapper. GetValeur unwraps it so that the
                // type test below sees the real stored type.
                contenu = contenu.GetValeur();
                // Buffers are saved byte-for-byte. Any other type is converted to a string and
                // saved as text. The same function can therefore write both binary and text
                // content.
                if (contenu.GetTypeVar() == GARRIRO.Public.Core.Types.WDObjet.WLTYPE.WLT_BIN)
                {
                    // GetDonneeBinaire gives the raw bytes, so no encoding is applied.
                    retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bSauveBinaire(strChemin, contenu.GetDonneeBinaire()));
                }
                else
                {
                    // Numbers, booleans and other non-buffer values go through GetString, so what
                    // lands on disk is their string form.
                    retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_SauveTexte(strChemin, contenu.GetString()));
                }
            }
            return retour;

        }

        /// <summary>
        /// Sauver un binaire dans un fichier
        /// </summary>
        /// <param name="strChemin"> 
        /// Chemin d'accès du fichier contenant le buffer
        /// </param>
        /// <param name="contenu"> 
        /// Buffer à écrire dans le fichier
        /// </param>
        /// <example>
        /// Retour de la fonction :
        /// True en cas de succès
        /// Booléen :False en cas d'échec 
        /// </example>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FSauveBuffer(
            string strChemin,
            GARRIRO.Public.Core.Types.WDObjet contenu)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;

            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fSauveBuffer, false))
            {
                // Unlike fSauveTexte, there is no type test and no GetValeur unwrapping. The
                // argument's binary data is always written, whatever its type.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bSauveBinaire(strChemin, contenu.GetDonneeBinaire()));
            }
            return retour;
        }

        /// <summary>
        /// Lire le contenu d'une ligne d'un fichier texte
        /// </summary>
        /// <param name="nIdFichier"> 
        /// Identifiant du fichier
        /// </param>
        /// <returns>
        /// Contenu de la ligne lue ou "" si fin de fichier atteinte
        /// </returns>
        public static GARRIRO.Public.Core.Types.WDBuffer GEN_FLitLigne(
            int nIdFichier)
        {
            GARRIRO.Public.Core.Types.WDBuffer retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fLitLigne, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // A line is returned as a buffer rather than a string. According to the
                // documentation above, an empty result signals the end of the file.
                retour = new GARRIRO.Public.Core.Types.WDBuffer(ctxFichier.LitLigneFichier(nIdFichier));
            }
            return retour;
        }

        /// <summary>
        /// Ecrire une ligne dans un fichier texte
        /// </summary>
        /// <param name="nIdFichier">
        /// Identifiant du fichier
        /// </param>
        /// <param name="valeur">
        /// Ligne à écrire dans le fichier
        /// </param>
        /// <returns></returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FEcritLigne(
            int nIdFichier,
            GARRIRO.Public.Core.Types.WDObjet valeur)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fEcritLigne, false))
            {
                ContexteFichier ctxFichier = ContexteFichier.Instance;
                Throw.IfNull(ctxFichier);
                // The line value is passed as a WDObjet. How it is converted to text is left to
                // bEcritLigneFichier.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ctxFichier.bEcritLigneFichier(nIdFichier, valeur));
            }
            return retour;
        }

		/// <summary>
		/// Retourne la liste des répertoires d'un répertoire
		/// </summary>
		/// <param name="sChemin">
		/// Chemin du répertoire
		/// </param>
		/// <param name="nOptions">
		/// Options de listing :
		///rdDefault (Default) (répertoires)
		///rdDots (Répertoires + « et.. »)
		///rdSubDir (Sous répertoire récursif)
		/// </param>
		/// <returns>
		/// Chaîne contenant la liste des répertoires séparés par un caractère LF
		/// </returns>
		public static GARRIRO.Public.Core.Types.WDChaine GEN_FListeRepertoire(
            string sChemin,
            int nOptions = 1)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fListeRepertoire, false))
            {
                // The default of 1 is used when nOptions is omitted. The result is a single
                // string, with the folder names separated by LF according to the documentation
                // above.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ContexteFichier.s_ListeRepertoire(sChemin, nOptions));
            }
            return retour;
        }

        /// <summary>
        /// Retourne la liste des fichiers d'un répertoire
        /// </summary>
        /// <param name="sChemin"> 
        /// Chemin de répertoire
        /// </param>
        /// <param name="nOptions"> 
        /// Options de listing :
        /// fiFixFile (Default) (Fichiers)
        /// fiReadOnly (Mode read only)
        /// fiFixSize (Fichier de taille fixe)
        /// fiSystem (Fichier  système)
        /// fiHidden (Fichier caché)
        /// fiSubDir (Sous répertoire récursif)
        /// </param>
        /// <returns>
        /// Chaîne contenant la liste des fichiers séparés par un caractère LF
        /// </returns>
        public static GARRIRO.Public.Core.Types.WDChaine GEN_FListeFichier(
    string sChemin,
            int nOptions = 1)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fListeFichier, false))
            {
                // The options and output format follow the same pattern as fListeRepertoire: one
                // LF-separated string, with 1 as the default option.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ContexteFichier.s_ListeFichier(sChemin, nOptions));
            }
            return retour;
        }

        /// <summary>
        /// Permet de retourner le répertoire parent d'un répertoire 
        /// en fonction d'un répertoire donné.
        /// </summary>
        /// <param name="sRepertoire">
        /// Répertoire dont on veut récupérer le répertoire parent 
        /// </param>
        /// <returns>Retour de la fonction
        /// Répertoire parent</returns>
        public static GARRIRO.Public.Core.Types.WDChaine GEN_FRepParent(
            string sRepertoire)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fRepParent, false))
            {
                // The parent is computed from the path string by ContexteFichier and returned as a
                // string.
                retour = new GARRIRO.Public.Core.Types.WDChaine(ContexteFichier.s_RepertoireParent(sRepertoire));
            }
            return retour;
        }

        /// <summary>
        /// Ajouter un slash de fin dans un nom de répertoire
        /// </summary>
        /// <param name="sRepertoire">
        /// Nom du répertoire
        /// </param>
        /// <returns>Retour de la fonction
        /// Valeur : Répertoire complété par le caractère / si besoin</returns>
        public static GARRIRO.Public.Core.Types.WDChaine GEN_CompleteRep(
            string sRepertoire)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.CompleteRep, false))
            {

                // This is pure string handling in DiskFile. The folder does not need to exist.
                retour = new GARRIRO.Public.Core.Types.WDChaine(DiskFile.s_CompleteRep(sRepertoire));
            }
            return retour;
        }

        /// <summary>
        /// Supprimer un slash de fin dans un nom de répertoire
        /// </summary>
        /// <param name="sRepertoire">
        /// Nom du répertoire
        /// </param>
        /// <returns>Retour de la fonction
        /// Valeur : Répertoire décomplété par suppresion de slash de fin /</returns>
        public static GARRIRO.Public.Core.Types.WDChaine GEN_DecompleteRep(
    string sRepertoire)
        {
            GARRIRO.Public.Core.Types.WDChaine retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.DecompleteRep, false))
            {

                // This is the reverse of CompleteRep and is also independent of the file system.
                retour = new GARRIRO.Public.Core.Types.WDChaine(DiskFile.s_DecompleteRep(sRepertoire));
            }
            return retour;
        }

        /// <summary>
        /// Extraire un fichier lié au projet (explorateur de ressources de 
        /// WinDev) à l’exécution de l’application
        /// </summary>
        /// <param name="sNomLogique"> 
        /// Nom logique du fichier à extraire
        /// </param>
        /// <param name="sDestination">
        /// Répertoire destination (Répertoire de l’exe par défaut) 
        /// </param>
        /// <returns>
        /// True ou False
        /// En cas d’erreur, fErreurDéclenche renvoie True. 
        /// Dans Xcode, fExtraitRessource retourne un booléen dans tous les cas.
        /// </returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FExtraitRessource(
            string sNomLogique,
            string sDestination = null)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fExtraitRessource, false))
            {
                // Embedded resources live in the resource context, not the file context. That is
                // why a different singleton is fetched and checked for null here.
                GARRIRO.Public.Core.ContexteRessources ctxRessource = GARRIRO.Public.Core.ContexteRessources.GEN_Instance;
                Throw.IfNull(ctxRessource);
                // TryGetStreamRessource returns null for an unknown logical name instead of
                // throwing. The null test below depends on this.
                System.IO.Stream stream = ctxRessource.TryGetStreamRessource(sNomLogique);
                // A missing resource is reported as a non-fatal error with the logical name, and
                // False is returned. Because the return is inside the using block, the
                // notification scope is still disposed.
                if (stream == null)
                {
                    Erreur.NotifieNonFatal(GARRIRO.Interne.Util.DiskFile.ErreurDiskFile.EXTRACTION_RESSOURCE, sNomLogique);
                    return GARRIRO.Public.Core.Types.WDBooleen.False;
                }
                // When no destination is given, the logical name itself is used as the output
                // path. A relative logical name is therefore resolved against the process's
                // current directory.
                if (string.IsNullOrEmpty(sDestination)) sDestination = sNomLogique;
                // This overload of s_bSauveBinaire takes a Stream rather than a byte array, so the
                // resource is written straight from the stream.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(ContexteFichier.s_bSauveBinaire(sDestination, stream));
            }
            return retour;
        }

		/// <summary>
		/// Copier un fichier
		/// </summary>
		/// <param name="sPathSrc">
		/// Chemin source
		/// </param>
		/// <param name="sPathDest">
		/// Chemin de destination
		/// </param>
		/// <param name="nOption"> 
		/// Option pour l'écrasement des fichiers
		/// cfKeep_None : Ecrasement des fichiers à toujours
		/// cfKeep_NotOlder : Ecrasement des fichiers si plus ancien
		/// cfKeep_NotNewer : Ecrasement des fichiers si plus récent
		/// </param>
		/// <returns>True ou False</returns>
		public static GARRIRO.Public.Core.Types.WDBooleen GEN_FCopieFichier(
    string sPathSrc,
            string sPathDest,
            int nOption = 0)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fCopieFichier, false))
            {

                // The overwrite policy is passed through unchanged. According to the documentation
                // above, the default of 0 means the destination is always overwritten.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(GARRIRO.Interne.WL.Fichier.ContexteFichier.s_bCopieFichier(sPathSrc, sPathDest, nOption));
            }
            return retour;
        }

        /// <summary>
        /// Déplacer le fichier dont le nom est spécifié en paramètre
        /// </summary>
        /// <param name="sPathSrc">
        /// Chemin d'accès du fichier source
        /// </param>
        /// <param name="sPathDest">
        /// Chemin d'accès du fichier destination
        /// </param>
        /// <returns>
        /// True ou False
        /// </returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FDeplaceFichier(
            string sPathSrc,
            string sPathDest)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fDeplaceFichier, false))
            {
                // Moving is done by path through the internal ContexteFichier, without using any
                // open handle.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(GARRIRO.Interne.WL.Fichier.ContexteFichier.s_bDeplaceFichier(sPathSrc, sPathDest));
            }
            return retour;
        }

        /// <summary>
        /// Renommer un fichier en passant son ancien nom et son nouveau nom
        /// </summary>
        /// <param name="sPathSrc">
        /// Chemin d'accès du fichier source
        /// </param>
        /// <param name="sPathDest">
        /// Chemin d'accès du fichier destination
        /// </param>
        /// <returns>
        /// True ou False
        /// </returns>
        public static GARRIRO.Public.Core.Types.WDBooleen GEN_FRenomme(string sPathSrc, string sPathDest)
        {
            GARRIRO.Public.Core.Types.WDBooleen retour;
            using (AutoNotifieFonctionWL notif = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.fRenomme, false))
            {

                // Renaming uses the same s_bDeplaceFichier call as fDeplaceFichier. A new name
                // that includes a different folder therefore moves the file as well.
                retour = new GARRIRO.Public.Core.Types.WDBooleen(GARRIRO.Interne.WL.Fichier.ContexteFichier.s_bDeplaceFichier(sPathSrc, sPathDest));
            }
            return retour;
        }

    }
}
