using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.Contexte;

namespace GARRIRO.Interne.WL.Fichier
{
    public class ContexteFichier : IWDContexte
    {
        static ContexteFichier()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_FICHIER, typeof(ContexteFichier));
        }

        #region Constantes fichier

        public const int FO_LECTURE = 0x0001;
        public const int FO_ECRITURE = 0x0002;
        public const int FO_LECTURE_ECRITURE = FO_LECTURE | FO_ECRITURE;
        public const int FO_BLOQUE_LECTURE = 0x0004;
        public const int FO_BLOQUE_ECRITURE = 0x0008;
        public const int FO_CREATION_SI_INEXISTANT = 0x0100;
        public const int FO_CREATION = 0x0200;
        public const int FO_AJOUT = 0x0800;
        public const int FO_UNICODE = 0x1000;
        public const int FO_SUPPRESSION_AUTO = 67108864;
        public const int FP_DEBUT = 0;
        public const int FP_COURANT = 1;
        public const int FP_FIN = 2;
        public const int F_REPERTOIRE = 0x0002;
        public const int F_FICHIER = 0x0004;
        public const int F_EXTENSION = 0x0008;
        public const int FR_RECURSIF = 1;
        public const int FR_NON_RECURSIF = 2;
        public static byte[] BOM_UTF16_LITTLE_ENDIAN = { 0xff, 0xfe };

        #endregion


        private Dictionary<int, WDFichier> m_ListeFichier;
        private int m_nCompteurIdFichier;

        #region Contexte

        /// <summary>
        /// Instance courante du contexte des fichiers
        /// </summary>
        public static ContexteFichier Instance
        {
            get
            {
                return ContexteManager.Current.GetContexte(TypeContexte.CTX_FICHIER) as ContexteFichier;
            }
        }
        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_FICHIER;
            }
        }
        public override bool Global
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Ferme tous les fichiers ouverts
        /// </summary>
        public override void Dispose()
        {
            __FermeToutFichier();
            base.Dispose();
        }

        #endregion

        #region Courant

        /// <summary>
        /// Ouvre un fichier
        /// </summary>
        /// <param name="sPath">Chemin du fichier</param>
        /// <param name="nMode">Mode d'ouverture du fichier (FO_*)</param>
        /// <returns>Identifiant du fichier sinon -1</returns>
        public int nOuvreFichier(string sPath, int nMode)
        {
            // The path is normalised before anything else so that the existence test and the open
            // both see the same rooted path.
            sPath = __s_sGetFullPath(sPath);

            // Mode accès
            DiskFile.eModeAcces eModeAcces = DiskFile.eModeAcces.WRITE;
            // Mode de partage
            DiskFile.eModePartage eModePartage = DiskFile.eModePartage.DENYNONE;
            // Mode d'ouveture
            DiskFile.eModeOuverture eModeOuverture = DiskFile.eModeOuverture.OPEN;

            #region Access
            // The access checks run in increasing order and the later ones override. FO_ECRITURE
            // alone already gives read-write, and a non-zero mode with neither bit set keeps the
            // default ECRITURE.
            if ((nMode & FO_LECTURE) == FO_LECTURE)
            {
                eModeAcces = DiskFile.eModeAcces.READ;
            }
            if ((nMode & FO_ECRITURE) == FO_ECRITURE)
            {
                eModeAcces = DiskFile.eModeAcces.READWRITE;
            }
            // This repeats the result of the previous test. Both bits set still gives
            // LECTURE_ECRITURE.
            if ((nMode & FO_LECTURE_ECRITURE) == FO_LECTURE_ECRITURE)
            {
                eModeAcces = DiskFile.eModeAcces.READWRITE;
            }
            #endregion

            #region Ouverture
            // Creation
            if ((nMode & FO_CREATION) == FO_CREATION)
            {
                eModeOuverture = DiskFile.eModeOuverture.CREATE;
            }
            // Creation si inexistant
            if ((nMode & FO_CREATION_SI_INEXISTANT) == FO_CREATION_SI_INEXISTANT)
            {
                eModeOuverture = DiskFile.eModeOuverture.OPENCREATE;
            }
            #endregion

            #region Partage
            // Verrou lecture
            if ((nMode & FO_BLOQUE_LECTURE) == FO_BLOQUE_LECTURE)
            {
                eModePartage = DiskFile.eModePartage.DENYREAD;
            }
            // Verrou écriture
            if ((nMode & FO_BLOQUE_ECRITURE) == FO_BLOQUE_ECRITURE)
            {
                eModePartage = DiskFile.eModePartage.DENYWRITE;
            }
            // Les deux ne sont pas activé en même temps en 10
            if ((nMode & (FO_BLOQUE_LECTURE | FO_BLOQUE_ECRITURE)) == (FO_BLOQUE_LECTURE | FO_BLOQUE_ECRITURE))
            {
                eModePartage = DiskFile.eModePartage.EXCLUSIVE;
            }
            #endregion
            // Comportement par défaut des versions WX
            if (nMode == 0)
            {
                eModeAcces = DiskFile.eModeAcces.READWRITE;
            }

            // Instanciation du fichier
            DiskFile fichier = new DiskFile();
            try
            {
                // Existence is checked before Ouvre because opening with a create mode makes the
                // file exist, and the BOM step below needs to know whether the file was new.
                bool bFichierExitePas = !DiskFile.s_bFichierExiste(sPath);
                // Ouverture
                fichier.Ouvre(sPath, eModeAcces, eModePartage, eModeOuverture);
                // The seek to the end for FO_AJOUT is done before the BOM handling, so an append
                // on a new Unicode file still writes the BOM at offset 0, where the file is empty.
                if ((nMode & FO_AJOUT) == FO_AJOUT)
                {
                    fichier.Seek(0, DiskFile.eModeSeek.SEND);
                }
                if ((nMode & FO_UNICODE) == FO_UNICODE)
                {
                    // FO_UNICODE est actif et le fichier vient d'être crée
                    // on écrit le BOM UTF16
                    if ((nMode & FO_CREATION) != 0 ||
                        ((nMode & FO_CREATION_SI_INEXISTANT) != 0 && bFichierExitePas))
                    {
                        // A new file opened with FO_UNICODE gets the two-byte little-endian UTF-16
                        // BOM (FF FE) first, so later text starts at offset 2.
                        fichier.nWrite(BOM_UTF16_LITTLE_ENDIAN, BOM_UTF16_LITTLE_ENDIAN.Length);
                    }
                    // FO_UNICODE est actif, le fichier existait déjà, il faut gérer le BOM
                    // on place notre curseur là où il faut.
                    else if ((nMode & FO_AJOUT) == 0)
                    {
                        byte[] bom = null;
                        try
                        {
                            bom = fichier.Read(BOM_UTF16_LITTLE_ENDIAN.Length);
                        }
                        catch (System.Exception)
                        {
                        }
                        finally
                        {
                            // Lecture du BOM
                            if ((bom == null) || !UtilCore.ArraysEqual(bom, BOM_UTF16_LITTLE_ENDIAN))
                            {
                                // Revient au début du fichier
                                fichier.Seek(0, DiskFile.eModeSeek.SBEGIN);
                            }
                        }
                    }
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return -1;
            }
            // Ajoute dans la liste
            return __nAjouteWDFichier(fichier, (nMode & FO_SUPPRESSION_AUTO) == FO_SUPPRESSION_AUTO, ((nMode & FO_UNICODE) == FO_UNICODE));
        }

        /// <summary>
        /// Normalise le chemin exprimé en WL pour gérer les options particulières.
        /// </summary>
        /// <remarks>
        /// - Accepte et respecte les séparateurs génériques
        /// - Traduit comme en PCS&lt;10 les anciens chemins absolus ( /Chemin/MonFichier.txt) commençant par un séparateur
        ///   en chemins relatifs à la racine du système de fichier.
        /// </remarks>
        /// <param name="sPath"></param>
        /// <returns></returns>
        private static string __s_sGetFullPath(string sPath)
        {
            // Normalisation des slashs
            sPath = DiskFile.s_NormaliseChemin(sPath);

            // Fonctionnement d'un chemin WL que l'on veut relatif à la racine du système de fichier (absolu en PCS > 10)            
            if (!sPath.StartsWith(Path.DirectorySeparatorChar.ToString()))
                sPath = Path.DirectorySeparatorChar + sPath;

            return sPath;
        }

        /// <summary>
        /// Crée un fichier
        /// </summary>
        /// <param name="sChemin">Chemin du fichier</param>
        /// <param name="nMode">Options d'ouverture supplémentaires (FO_*)</param>
        /// <returns>Identifiant du fichier sinon -1</returns>
        public int nCreeFichier(string sChemin, int nMode = 0)
        {
            // Creation always forces truncate-or-create with read-write access. Extra flags such
            // as FO_UNICODE or FO_SUPPRESSION_AUTO are OR-ed in, so a Unicode file created here
            // always gets a BOM.
            return nOuvreFichier(sChemin, FO_CREATION | FO_LECTURE_ECRITURE | nMode);
        }

        /// <summary>
        /// Ferme le fichier identifié par nIdFichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <returns>0 si aucune erreur, -1 sinon</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public int nFermeFichier(int nIdFichier)
        {
            if (m_ListeFichier == null)
            {
                return -1;
            }
            WDFichier fichierWL;
            if (!m_ListeFichier.TryGetValue(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return -1;
            }
            // Dans tous les cas on supprime le fichier dans la liste
            m_ListeFichier.Remove(nIdFichier);
            try
            {
                // The per-file lock serialises the close with any read, write or seek that holds
                // the same WDFichier.
                lock (fichierWL)
                {
                    fichierWL.FermeFichier();
                }
                return 0;
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return -1;
            }
        }

        /// <summary>
        /// Modifie la taille du fichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <param name="lNouvelleTaille">Nouvelle taille du fichier</param>
        /// <returns>True en cas de succès, sinon false</returns>
        public bool bChangeTailleFichier(int nIdFichier, long lNouvelleTaille)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return false;
            }
            try
            {
                lock (fichierWL)
                {
                    fichierWL.Fichier.SetTaille(lNouvelleTaille);
                }
                return true;
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Place le pointeur d’un fichier à une position donnée
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <param name="lDeplacement">Nombre d'octets à depuis position. Il peut être positif ou négatif.</param>
        /// <param name="nPosition">Position de départ (FP_DEBUT, FP_COURANT, FP_FIN)</param>
        /// <returns>Position à laquelle le pointeur est arrivé le succès, sinon -1</returns>
        public long nPositionneFichier(int nIdFichier, long lDeplacement, int nPosition)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return -1;
            }

            // Vérification des paramètres
            if (nPosition != FP_DEBUT && nPosition != FP_COURANT && nPosition != FP_FIN)
            {
                Erreur.ThrowFatal(ErreurDiskFile.ERR_FIC_PARAMFPOSITION, nIdFichier);
                return -1;
            }

            // On converti la position
            DiskFile.eModeSeek eDepart = (nPosition == FP_DEBUT ? DiskFile.eModeSeek.SBEGIN :
                                         (nPosition == FP_COURANT ? DiskFile.eModeSeek.SCURRENT : DiskFile.eModeSeek.SEND));
            try
            {
                lock (fichierWL)
                {
                    fichierWL.Fichier.Seek(lDeplacement, eDepart);

                    // The result is the absolute offset after the seek. For example, seeking -10
                    // from FP_FIN on a 100-byte file returns 90.
                    return fichierWL.Fichier.Offset();
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return -1;
            }
        }

        /// <summary>
        /// Retourne les nNbrOctet suivant un offset d’un fichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <param name="nTaille">Taille à lire</param>
        /// <returns>Chaine WL de la lecture</returns>
        public byte[] LitFichier(int nIdFichier, int nTaille)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return new byte[0];
            }

            // A negative size yields an empty array without touching the file. An unknown
            // identifier also yields an empty array, after the error is notified.
            if (nTaille < 0)
            {
                return new byte[0];
            }

            try
            {
                lock (fichierWL)
                {
                    byte[] pBufferResultat = fichierWL.Fichier.Read(nTaille);

                    return pBufferResultat;
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return new byte[0];
            }
        }

        /// <summary>
        /// Ecrit une chaîne complète à la suite des dernières données d’un fichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <param name="wdObjet">Chaine à écrire</param>
        /// <param name="nTaille">-1 par défaut, fonctionnement normal</param>
        /// <returns>Taille des données écrites</returns>
        public int nEcritFichier(int nIdFichier, WDObjet wdObjet, int nTaille = -1)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return -1;
            }

            // Extraction du tableau de données à écrire
            byte[] byBufferEcriture = null;
            // GetValeur is applied before the type test so that the test sees the value's own
            // type, not that of a wrapping object.
            wdObjet = wdObjet.GetValeur();

            // Binary values are written as they are, and anything else goes through its string
            // form. The encoding of the bytes then depends on s_ChaineVersByteArray.
            if (wdObjet.GetTypeVar() == WDObjet.WLTYPE.WLT_BIN)
                byBufferEcriture = wdObjet.GetDonneeBinaire();
            else
                byBufferEcriture = WDConvertisseur.s_ChaineVersByteArray(wdObjet.GetString());

            // Détermination de la taille à écrire
            int nTailleAEcrire = nTaille;
            if (nTailleAEcrire == -1)
                nTailleAEcrire = (byBufferEcriture != null ? byBufferEcriture.Length : 0);

            try
            {
                lock (fichierWL)
                {
                    return fichierWL.Fichier.nWrite(byBufferEcriture, nTailleAEcrire);
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return -1;
            }
        }

        /// <summary>
        /// Récupère la taille d’un fichier ouvert
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <returns>La taille en octets du fichier si réussite, sinon -1.</returns>
        public long lTailleFichier(int nIdFichier)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return -1;
            }

            try
            {
                lock (fichierWL)
                {
                    return fichierWL.Fichier.Length();
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return -1;
            }
        }

        /// <summary>
        /// Récupère le nom d’un fichier ouvert
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <returns>Nom du fichier</returns>
        public string sNomFichier(int nIdFichier)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return "";
            }

            try
            {
                lock (fichierWL)
                {
                    // Retourne le nom
                    return fichierWL.Fichier.NomFichier;
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return "";
            }
        }

        /// <summary>
        /// Ecrit une ligne complète à la suite des dernières données d’un fichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <param name="valeur">valeur à écrire</param>
        /// <returns>True sinon false</returns>
        public bool bEcritLigneFichier(int nIdFichier, WDObjet valeur)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return false;
            }

            try
            {
                lock (fichierWL)
                {
                    // Extraction du tableau de données à écrire
                    valeur = valeur.GetValeur();

                    byte[] byBufferEcriture = null;
                    if (valeur.GetTypeVar() == WDObjet.WLTYPE.WLT_BIN)
                        byBufferEcriture = valeur.GetDonneeBinaire();
                    else
                        byBufferEcriture = WDConvertisseur.s_ChaineVersByteArray(valeur.GetString());

                    // Ecriture
                    fichierWL.Fichier.nWrite(byBufferEcriture, byBufferEcriture.Length);

                    // Si le mode unicode est activé
                    if (fichierWL.Unicode)
                    {
                        fichierWL.Fichier.nWrite(UtilChaine.RC_UNICODE, UtilChaine.RC_UNICODE.Length);
                    }
                    // Sinon en ANSI
                    else
                    {
                        fichierWL.Fichier.nWrite(UtilChaine.RC_ANSI, UtilChaine.RC_ANSI.Length);
                    }

                    return true;
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Lis une ligne complète à partir de la position actuelle d’un fichier
        /// </summary>
        /// <param name="nIdFichier">Identifiant du fichier</param>
        /// <returns>Chaine lu</returns>
        public byte[] LitLigneFichier(int nIdFichier)
        {
            WDFichier fichierWL;
            // Récupère le fichier
            if (!__bGetWDFichierParID(nIdFichier, out fichierWL))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_EXISTEPAS, nIdFichier);
                return new byte[0];
            }

            try
            {
                lock (fichierWL)
                {
                    // Vérifie qu’on est pas à la fin du fichier
                    if ((fichierWL.Fichier.Offset() >= fichierWL.Fichier.Length()))
                    {
                        return WDConvertisseur.s_ChaineVersByteArray("\u0004");
                    }

                    // Cherche la fin de ligne
                    byte[] chaine = null;
                    int nPositionEOL = 0;

                    // On détermine notre retour chariot en fonction de l'unicode
                    if (fichierWL.Unicode)
                    {
                        chaine = UtilChaine.RC_UNICODE;
                    }
                    else
                    {
                        chaine = UtilChaine.RC_ANSI;
                    }

                    int nChr;
                    MemoryStream mstreamLigne = new MemoryStream();
                    // Parcourt caractère par caractère à la recherche du retour charriot
                    while ((nChr = fichierWL.Fichier.ReadByte()) != -1)
                    {
                        // L'octet n'est le bon
                        // Si on a déjà niché des octets, on écrit les octets dans le tampon
                        // car on a détecté qu'on n'a pas la chaine de fin de ligne
                        if ((byte)nChr != chaine[nPositionEOL] && nPositionEOL > 0)
                        {
                            mstreamLigne.Write(chaine, 0, nPositionEOL);
                            nPositionEOL = 0;
                        }
                        // On a l'octet correspondant.
                        if ((byte)nChr == chaine[nPositionEOL])
                        {
                            nPositionEOL++;
                            // On connait la fin de notre chaine de fin de ligne
                            // Donc on a fini.
                            if (nPositionEOL >= chaine.Length)
                            {
                                break;
                            }
                            // Sinon on va écouter l'octet suivant
                            else
                            {
                                continue;
                            }
                        }
                        // On écoute pas, donc on place l'octet dans notre tampon
                        else
                            mstreamLigne.WriteByte((byte)nChr);
                    }

                    // Fin de fichier atteinte au milieu d'une fin de ligne incomplète
                    if (nPositionEOL > 0 && nPositionEOL < chaine.Length)
                    {
                        mstreamLigne.Write(chaine, 0, nPositionEOL);
                    }

                    // Reading stops at the end of the file, so a last line without a terminator is
                    // returned as it is.
                    return mstreamLigne.ToArray();
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return new byte[0];
            }
        }
        #endregion

        #region Static

        /// <summary>
        /// Vérifie l’existence d’un fichier
        /// </summary>
        /// <param name="sFichier">Nom du fichier</param>
        /// <returns>True si le fichier existe sinon false</returns>
        public static bool s_bFichierExiste(string sFichier)
        {
            sFichier = __s_sGetFullPath(sFichier);
            return DiskFile.s_bFichierExiste(sFichier);
        }

        /// <summary>
        /// Vérifie l’existence d’un répertoire
        /// </summary>
        /// <param name="sPath">Répertoire</param>
        /// <returns>True si le répertoire existe sinon false</returns>
        public static bool s_bRepertoireExiste(string sPath)
        {
            sPath = __s_sGetFullPath(sPath);
            return DiskFile.s_bRepertoireExiste(sPath);
        }

        /// <summary>
        /// Supprime un fichier
        /// </summary>
        /// <param name="sPath">Nom du fichier</param>
        /// <returns>True si succès, sinon false</returns>
        public static bool s_bSupprimeFichier(string sPath)
        {
            sPath = __s_sGetFullPath(sPath);
            try
            {
                // Il n'y a pas de caractères génériques we're OK
                if (sPath.IndexOfAny(new char[] { '*', '?' }) == -1)
                {
                    DiskFile.s_SupprimeFichier(sPath);
                    return true;
                }
                // Sinon il faut les gérer.
                else
                {
                    string[] fichiers = DiskFile.s_FindFiles(sPath, true);
                    foreach (string fichier in fichiers)
                    {
                        DiskFile.s_SupprimeFichier(fichier);
                    }
                    // A pattern with no matches still returns true. If a deletion throws partway,
                    // the earlier files stay deleted and false is returned.
                    return true;
                }
            }
            catch (WDException ex)
            {
                Erreur.NotifieNonFatal(ex);
                return false;
            }
        }

        /// <summary>
        /// Extrait un chemin
        /// </summary> 
        /// <param name="sPath">Chemin à traiter</param>
        /// <param name="nPortion">Type de portion à extraire</param>
        /// <returns>Portion extraite sinon "" </returns>
        /// <remarks>
        /// Si l’extraction ne peut pas se faire, le résultat renvoyé par la fonction est sPath
        /// </remarks>
        public static string s_sExtraitChemin(string sPath, int nPortion)
        {
            string sResultat;

            // Extraction
            nPortion &= F_REPERTOIRE | F_FICHIER | F_EXTENSION;
            switch (nPortion)
            {
                case F_REPERTOIRE:
                    DiskFile.s_GetDirectoryName(ref sPath, out sResultat);
                    break;

                case F_FICHIER:
                    DiskFile.s_GetFileNameWithoutExtension(ref sPath, out sResultat);
                    break;

                case F_EXTENSION:
                    DiskFile.s_GetExtension(ref sPath, out sResultat);
                    break;

                // F_FICHIER | F_EXTENSION is the file name with its extension.
                case F_FICHIER | F_EXTENSION:
                    DiskFile.s_GetFileName(sPath, out sResultat);
                    break;

                // The folder and the bare name are rejoined with s_MakePath, which drops only the
                // extension.
                case F_REPERTOIRE | F_FICHIER:
                    {
                        string repertoire;
                        string fichier;
                        DiskFile.s_GetDirectoryName(ref sPath, out repertoire);
                        DiskFile.s_GetFileNameWithoutExtension(ref sPath, out fichier);
                        DiskFile.s_MakePath(ref repertoire, ref fichier, out sResultat);
                    }
                    break;

                case F_REPERTOIRE | F_EXTENSION:
                    {
                        string repertoire;
                        string extension;
                        DiskFile.s_GetDirectoryName(ref sPath, out repertoire);
                        DiskFile.s_GetExtension(ref sPath, out extension);
                        DiskFile.s_MakePath(ref repertoire, ref extension, out sResultat);
                    }
                    break;

                // Zero, or all three flags together, returns the input path unchanged.
                default:
                    sResultat = sPath;
                    break;
            }
            return sResultat;
        }

        /// <summary>
        /// Crée un répertoire
        /// </summary>
        /// <param name="sPath">Chemin du répertoire</param>
        /// <returns>True sii succès</returns>
        public static bool s_bCreeRepertoire(string sPath)
        {
            try
            {
                sPath = __s_sGetFullPath(sPath);
                DiskFile.s_CreeRepertoire(sPath);
                return true;
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }
        
        /// <summary>
        /// Supprime un répertoire
        /// </summary>
        /// <param name="sPath">Chemin du répertoire</param>
        /// <param name="nOptions">Options de suppression</param>
        /// <returns>True sii succès</returns>
        public static bool s_bSupprimeRepertoire(string sPath, int nOptions)
        {
            try
            {
                sPath = __s_sGetFullPath(sPath);
                // Recursion is requested only when the FR_RECURSIF bit (value 1) is set.
                DiskFile.s_SupprimeRepertoire(sPath, (nOptions & FR_RECURSIF) == FR_RECURSIF);
                return true;
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Compare deux fichiers et retourne le résultat de la comparaison
        /// </summary>
        /// <param name="sFichier1">Fichier 1</param>        
        /// <param name="sFichier2">Fichier 2</param>        
        /// <returns>0 si les fichiers sont identiques, 1 si les fichiers sont différents et sinon négatifs les différents codes d'erreurs</returns>
        public static int s_nCompareFichier(string sFichier1, string sFichier2)
        {
            sFichier1 = __s_sGetFullPath(sFichier1);
            sFichier2 = __s_sGetFullPath(sFichier2);
            // Existence is checked before opening, so a missing file gets its own return code.
            if (!DiskFile.s_bFichierExiste(sFichier1))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_COMPARE_ERROUVRE, sFichier1);
                return -1;
            }
            if (!DiskFile.s_bFichierExiste(sFichier2))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_COMPARE_ERROUVRE, sFichier2);
                return -2;
            }
            using (DiskFile fichierSrc = new DiskFile())
            {
                try
                {
                    fichierSrc.Ouvre(sFichier1, DiskFile.eModeAcces.READ, DiskFile.eModePartage.DENYNONE, DiskFile.eModeOuverture.OPEN);
                }
                catch (WDException)
                {
                    Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_COMPARE_ERROUVRE, sFichier1);
                    return -1;
                }
                using (DiskFile fichierDest = new DiskFile())
                {
                    try
                    {
                        fichierDest.Ouvre(sFichier2, DiskFile.eModeAcces.READ, DiskFile.eModePartage.DENYNONE, DiskFile.eModeOuverture.OPEN);
                    }
                    catch (WDException)
                    {
                        Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_COMPARE_ERROUVRE, sFichier2);
                        return -2;
                    }
                    try
                    {
                        return (DiskFile.s_bCompareFichier(fichierSrc, fichierDest))
                            ? 0
                            : 1;
                    }
                    catch (WDException eException)
                    {
                        Erreur.NotifieNonFatal(eException);
                        return -3;
                    }
                }
            }
        }

        /// <summary>
        /// Charge un fichier texte
        /// </summary>
        /// <param name="sFichier">Chemin du fichier</param>
        /// <returns>Chaine WL du fichier texte</returns>
        public static string s_sChargeTexte(string sFichier)
        {
            try
            {
                sFichier = __s_sGetFullPath(sFichier);
                return DiskFile.s_ChargeFichierTexte(sFichier);
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return "";
            }
        }

        /// <summary>
        /// Charge un fichier binaire
        /// </summary>
        /// <param name="sFichier">Chemin du fichier</param>
        /// <returns>Chaine WL du fichier binaire</returns>
        public static byte[] s_ChargeBinaire(string sFichier)
        {
            try
            {
                sFichier = __s_sGetFullPath(sFichier);
                // Ouverture du fichier
                using (DiskFile fichier = new DiskFile())
                {
                    fichier.Ouvre(sFichier, DiskFile.eModeAcces.READ, DiskFile.eModePartage.DENYNONE, DiskFile.eModeOuverture.OPEN);
                    // The whole file is read in one call, and its length is cast to int.
                    byte[] nBufferResultat = fichier.Read((int)fichier.Length());
                    fichier.Ferme();
                    return nBufferResultat;
                }
            }
            catch (WDException ex)
            {
                Erreur.NotifieNonFatal(ex);
                return new byte[0];
            }
        }

        /// <summary>
        /// Sauvegarde sur disque un texte
        /// </summary>
        /// <param name="sFichier">Chemin du fichier à sauvegarder</param>
        /// <param name="sContenu">Contenu à sauvegarder</param>
        /// <returns>True sii succès</returns>
        public static bool s_SauveTexte(string sFichier, string sContenu)
        {
            try
            {
                sFichier = __s_sGetFullPath(sFichier);
                // Text is always saved as UTF-8. Unlike s_bSauveBinaire, the open mode is left to
                // s_SauveFichierTexte.
                DiskFile.s_SauveFichierTexte(sFichier, sContenu, Encoding.UTF8);
                return true;
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Sauvegarde sur disque des données binaire
        /// </summary>
        /// <param name="sFichier">Chemin du fichier a sauvegarder</param>
        /// <param name="byContenu">Données à sauvegarder</param>
        /// <returns>True si succès</returns>
        public static bool s_bSauveBinaire(string sFichier, byte[] byContenu)
        {
            try
            {
                sFichier = __s_sGetFullPath(sFichier);
                using (DiskFile fichier = new DiskFile())
                {
                    // CREATE with WRITE replaces any existing file, so the previous content
                    // is lost even when the write fails.
                    fichier.Ouvre(sFichier, DiskFile.eModeAcces.WRITE, DiskFile.eModePartage.DENYNONE, DiskFile.eModeOuverture.CREATE);
                    fichier.nWrite(byContenu, byContenu.Length);
                    fichier.Ferme();
                    return true;
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Sauvegarde sur disque des données binaire d'un stream
        /// </summary>
        /// <param name="sFichier">Chemin du fichier a sauvegarder</param>
        /// <param name="Contenu">Données à sauvegarder</param>
        /// <returns>True si succès</returns>
        public static bool s_bSauveBinaire(string sFichier, Stream Contenu)
        {
            try
            {
                sFichier = __s_sGetFullPath(sFichier);
                using (DiskFile fichier = new DiskFile())
                {
                    fichier.Ouvre(sFichier, DiskFile.eModeAcces.WRITE, DiskFile.eModePartage.DENYNONE, DiskFile.eModeOuverture.CREATE);
                    // The copy buffer takes the value of FO_UNICODE, which is 4096 bytes.
                    int TAILLE_BUFFER = FO_UNICODE;
                    byte[] buffer = new byte[TAILLE_BUFFER];
                    int nBufferSize = 0;
                    // The stream is read from its current position until Read returns 0, and the
                    // stream is not disposed here.
                    while ((nBufferSize = Contenu.Read(buffer, 0, TAILLE_BUFFER)) != 0)
                    {
                        fichier.nWrite(buffer, nBufferSize);
                    }
                    fichier.Ferme();
                    return true;
                }
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Retourne les noms des sous-répertoires d'un répertoire sous la forme d'une liste de chaîne de caractères séparés par des retours à la ligne
        /// </summary>
        /// <param name="schemin">Chemin</param>
        /// <param name="nOptions">Options de parcours (FR_NON_RECURSIF)</param>
        /// <returns>Les noms des sous-répertoires du répertoire séparés par des retours à la ligne</returns>
        public static string s_ListeRepertoire(string schemin, int nOptions)
        {
            schemin = __s_sGetFullPath(schemin);
            // Recursion is on by default. Only the FR_NON_RECURSIF bit turns it off.
            bool bRecursif = !((nOptions & FR_NON_RECURSIF) == FR_NON_RECURSIF);
            if (!DiskFile.s_bRepertoireExiste(schemin))
            {
                Erreur.NotifieNonFatal(ErreurDiskFile.ERR_FIC_REPEXISTEPAS, schemin);
                return "";
            }
            StringBuilder bufferResultat = new StringBuilder();
            __ListeRepertoireSansCallback(ref bufferResultat, schemin, bRecursif);
            return bufferResultat.ToString();
        }

        /// <summary>
        /// Retourne les noms des fichiers d'un répertoire (avec possibilité de séléction via un masque)
        /// </summary>
        /// <param name="schemin">Chemin du répertoire</param>
        /// <param name="nOptions">Options de parcours (FR_NON_RECURSIF)</param>
        /// <returns>Les noms des fichiers du répertoire séparés par des retours à la ligne</returns>
        public static string s_ListeFichier(string schemin, int nOptions)
        {
            schemin = __s_sGetFullPath(schemin);
            bool bRecursif = !((nOptions & FR_NON_RECURSIF) == FR_NON_RECURSIF);
            string strPathSeulement;
            string strNomFichier;
            // The last path part is used as the file mask. For example, "\dir\*.txt" splits into
            // "\dir" and "*.txt".
            DiskFile.s_SplitPath(ref schemin, out strPathSeulement, out strNomFichier);
            // A missing folder returns "" without notifying an error, unlike s_ListeRepertoire.
            if (!DiskFile.s_bRepertoireExiste(strPathSeulement))
            {
                return "";
            }
            StringBuilder bufferResultat = new StringBuilder();
            __ListeFichierSansCallback(ref bufferResultat, strPathSeulement, strNomFichier, bRecursif);
            return bufferResultat.ToString();
        }

        /// <summary>
        /// Retourne le chemin du répertoire parent d'un chemin
        /// </summary>
        /// <param name="sChemin">Chemin</param>
        /// <returns>Chemin du répertoire parent</returns>
        public static string s_RepertoireParent(string sChemin)
        {
            // Null or empty input returns "" before normalisation, which would otherwise turn it
            // into the root separator.
            if (String.IsNullOrEmpty(sChemin))
            {
                return "";
            }
            sChemin = __s_sGetFullPath(sChemin);
            // The trailing separator is removed first, so the parent of "\a\b\" is "\a" rather
            // than "\a\b".
            sChemin = DiskFile.s_DecompleteRep(sChemin);
            string repertoire;
            DiskFile.s_GetDirectoryName(ref sChemin, out repertoire);
            return repertoire;
        }

        /// <summary>
        /// Copie un fichier vers un autre fichier
        /// </summary>
        /// <param name="sPathSrc">Fichier source</param>
        /// <param name="sPathDest">Fichier de destination</param>
        /// <param name="nOptions">Options de copie (SIF_NE_PAS_ECRASER)</param>
        /// <returns>True si succès</returns>
        public static bool s_bCopieFichier(string sPathSrc, string sPathDest, int nOptions = 0)
        {
            // An empty source or destination goes through ThrowFatal and does not reach the copy.
            if (String.IsNullOrEmpty(sPathSrc) || String.IsNullOrEmpty(sPathDest))
            {
                Erreur.ThrowFatal(ErreurDiskFile.ERR_FIC_CHAINEVIDE, sPathSrc);
                return false;
            }
            
            try
            {
                string sCheminDepart = __s_sGetFullPath(sPathSrc);
                string sCheminDestination = __s_sGetFullPath(sPathDest);
                // Bit 1 of nOptions is passed as the third argument of s_bCopieFichier.
                return DiskFile.s_bCopieFichier(sCheminDepart, sCheminDestination, Option.bIsTrue(nOptions, 1));
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }

        /// <summary>
        /// Déplace un fichier vers un autre fichier
        /// </summary>
        /// <param name="sPathSrc">Fichier source</param>
        /// <param name="sPathDest">Fichier de destination</param>
        /// <returns>True si succès</returns>
        public static bool s_bDeplaceFichier(string sPathSrc, string sPathDest)
        {
            try
            {
                string path1 = (String)sPathSrc;
                string path2 = (String)sPathDest;
                path1 = __s_sGetFullPath(path1);
                path2 = __s_sGetFullPath(path2);

                return DiskFile.s_bDeplaceFichier(path1, path2);
            }
            catch (WDException eException)
            {
                Erreur.NotifieNonFatal(eException);
                return false;
            }
        }
        #endregion

        #region Code Privé
        /// <summary>
        /// Récupère le fichier via l’identifiant de la table des fichiers
        /// </summary>
        /// <param name="nIdentifiant">Identifiant du fichier</param>
        /// <param name="fichierWL">Fichier</param>
        /// <returns>True si succès</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool __bGetWDFichierParID(int nIdentifiant, out WDFichier fichierWL)
        {
            // The dictionary is created on the first open, so before that every identifier is
            // unknown.
            if (m_ListeFichier == null)
            {
                fichierWL = null;
                return false;
            }
            // On récupère l'élément dans le tableau
            return m_ListeFichier.TryGetValue(nIdentifiant, out fichierWL);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private int __nAjouteWDFichier(DiskFile fichier, bool bSuppressionEnFermeture, bool bUnicode)
        {
            // On récupère un identifiant unique
            WDFichier fichierWL = new WDFichier(fichier, m_nCompteurIdFichier++, bSuppressionEnFermeture, bUnicode);
            // On peut s'arranger pour ne pas l'instancier dans le fonctions ansi.
            if (m_ListeFichier == null)
            {
                m_ListeFichier = new Dictionary<int, WDFichier>();
            }
            m_ListeFichier.Add(fichierWL.Identifiant, fichierWL);

            return fichierWL.Identifiant;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void __FermeToutFichier()
        {
            // Closing everything is called from Dispose. It closes each file, including
            // auto-delete ones, then empties the table, while the counter keeps its value.
            if (m_ListeFichier == null)
            {
                return;
            }
            // Passe sur tous les fichiers ouvert
            foreach (WDFichier fichierWL in m_ListeFichier.Values)
            {
                fichierWL.FermeFichier();
            }
            m_ListeFichier.Clear();
        }

        /// <summary>
        /// WDFichier owns one open DiskFile together with its identifier, its auto-delete flag and
        /// the Unicode flag fixed at open time.
        /// </summary>
        public class WDFichier : IDisposable
        {
            #region Variables de classe

            private DiskFile m_Fichier;
            private int m_nIdentifiant;
            private bool m_bSuppressionEnFermeture;
            private bool m_bUnicode;

            #endregion

            #region Accesseurs

            public DiskFile Fichier
            {
                get { return m_Fichier; }
            }

            public int Identifiant
            {
                get { return m_nIdentifiant; }
            }

            public bool Unicode
            {
                get { return m_bUnicode; }
            }
            #endregion

            #region Contructeurs
            public WDFichier(DiskFile fichier, int id, bool bSuppressionEnFermeture, bool bUnicode)
            {
                this.m_Fichier = fichier;
                this.m_nIdentifiant = id;
                this.m_bSuppressionEnFermeture = bSuppressionEnFermeture;
                this.m_bUnicode = bUnicode;
            }
            #endregion

            #region IDisposable

            public void Dispose()
            {
                this.FermeFichier();
            }
            #endregion

            #region Fonctions Public

            /// <summary>
            /// Ferme le fichier
            /// </summary>
            public void FermeFichier()
            {
                // The name is taken before closing, because m_Fichier is set to null afterwards
                // and the name is needed for the auto-delete step.
                string nomfichier = "";
                if (m_Fichier != null)
                {
                    nomfichier = m_Fichier.NomFichier;
                    m_Fichier.Ferme();
                }

                // Setting the field to null makes a second close, through Dispose or FermeFichier,
                // skip Ferme. The deletion test still runs again with an empty name, which stops
                // it.
                m_Fichier = null;

                // An auto-delete file is removed only after it is closed and only if it still
                // exists. Deletion errors are swallowed, so a close never fails because of them.
                if (m_bSuppressionEnFermeture && nomfichier.Length > 0 && DiskFile.s_bFichierExiste(nomfichier))
                {
                    try
                    {
                        DiskFile.s_SupprimeFichier(nomfichier);
                    }
                    catch (System.Exception) { }
                }

            }
            #endregion
        }

        #region Listing de fichier

        private static long __ListeRepertoireSansCallback(ref StringBuilder bufferResultat, string sRepertoireParent, bool bRecursif)
        {
            long lNbrRepertoire = 0;
            // The pattern "<folder>\*" lists the direct subfolders. s_CompleteRep is used so that
            // exactly one separator goes before the '*'.
            sRepertoireParent = DiskFile.s_CompleteRep(sRepertoireParent) + '*';
            string[] repertoires = DiskFile.s_ListDirectories(sRepertoireParent, true);

            if (repertoires != null && repertoires.Length > 0)
            {
                for (int nRepertoire = 0; nRepertoire < repertoires.Length; nRepertoire++)
                {
                    lNbrRepertoire++;
                    // Entries are joined with CRLF and nothing comes before the first, so the
                    // result has no leading or trailing line break.
                    if (nRepertoire != 0)
                    {
                        bufferResultat.Append("\r\n");
                    }

                    bufferResultat.Append(repertoires[nRepertoire]);
                }
            }
            if (bRecursif)
            {
                for (int comptRepertoire = 0; comptRepertoire < repertoires.Length; comptRepertoire++)
                {
                    StringBuilder bufferResultatSousRepertoire = new StringBuilder();
                    // Each subfolder is listed into its own buffer. A separator is added only when
                    // both this level and the sub-result are non-empty, which avoids empty lines.
                    long nNbrSousRepertoire = __ListeRepertoireSansCallback(ref bufferResultatSousRepertoire, repertoires[comptRepertoire], bRecursif);
                    if (lNbrRepertoire != 0 && nNbrSousRepertoire != 0)
                    {
                        bufferResultat.Append("\r\n");
                    }
                    bufferResultat.Append(bufferResultatSousRepertoire);
                    lNbrRepertoire += nNbrSousRepertoire;
                }
            }
            return lNbrRepertoire;
        }

        private static long __ListeFichierSansCallback(ref StringBuilder bufferResultat, string repertoireParent, string strNomFichier, bool bRecursif)
        {
            long nNbrTotalFichier = 0;
            // Filtre
            if (strNomFichier.Equals(""))
            {
                // An empty mask means every file, "*.*".
                strNomFichier = "*.*";
            }
            // Réccupère les fichiers de ce dossier 
            string cheminRecherche;
            DiskFile.s_MakePath(ref repertoireParent, ref strNomFichier, out cheminRecherche);
            string[] nomFichiers = DiskFile.s_FindFiles(cheminRecherche, true);
            if (nomFichiers != null && nomFichiers.Length > 0)
            {
                for (int nNomFichier = 0; nNomFichier < nomFichiers.Length; nNomFichier++)
                {
                    nNbrTotalFichier++;
                    if (nNomFichier != 0)
                    {
                        bufferResultat.Append((char)13);
                        bufferResultat.Append((char)10);
                    }
                    bufferResultat.Append(nomFichiers[nNomFichier]);
                }
            }
            if (bRecursif)
            {
                // Files are listed first and subfolders are then searched with the same mask, so
                // the output is in pre-order, folder by folder.
                repertoireParent = DiskFile.s_CompleteRep(repertoireParent) + '*';
                // Réccupère les dossiers de ce dossier 
                string[] sousRepertoires = DiskFile.s_ListDirectories(repertoireParent, true);
                if (sousRepertoires != null)
                {
                    for (int nRepertoire = 0; nRepertoire < sousRepertoires.Length; nRepertoire++)
                    {
                        // Lance le trairement sur les dossiers si Option_Recursif activé   
                        StringBuilder bufferResultatTempo = new StringBuilder();
                        long nNbrTotalFichierTempo = __ListeFichierSansCallback(ref bufferResultatTempo, sousRepertoires[nRepertoire], strNomFichier, bRecursif);
                        // A CRLF goes between blocks only when both sides contain files, so empty
                        // subfolders add no blank lines.
                        if (nNbrTotalFichier != 0 && nNbrTotalFichierTempo != 0)
                        {
                            bufferResultat.Append((char)13);
                            bufferResultat.Append((char)10);
                        }
                        bufferResultat.Append(bufferResultatTempo);
                        nNbrTotalFichier += Math.Abs(nNbrTotalFichierTempo);
                    }
                }
            }
            return nNbrTotalFichier;
        }

        #endregion

        #endregion
    }
}
