using System;
using System.IO;
using System.Text;
using System.IO.IsolatedStorage;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Util.DiskFile
{
	/// <summary>
	/// Classe DiskFile : fichier disque
	/// </summary>
	public class DiskFile : IDisposable
	{

		#region CONSTANTES INTERNES

		/// <summary>
		/// Modes d'ouverture lecture/écriture
		/// </summary>
		public enum eModeAcces
		{
			/// <summary>
			/// Ouverture en lecture
			/// </summary>
			READ = (int)FileAccess.Read,
			/// <summary>
			/// Ouverture en écriture
			/// </summary>
			WRITE = (int)FileAccess.Write,
			/// <summary>
			/// Ouverture en lectutre et écriture
			/// </summary>
			READWRITE = (int)FileAccess.ReadWrite
		}

		/// <summary>
		/// Modes de partages systeme
		/// </summary>
		public enum eModePartage
		{
			/// <summary>
			/// Pas de partage
			/// </summary>
			EXCLUSIVE = (int)FileShare.None,
			/// <summary>
			/// Interdit aux autres d'écrire
			/// </summary>
			DENYWRITE = (int)FileShare.Read,
			/// <summary>
			/// Interdit aux autres de lire
			/// </summary>
			DENYREAD = (int)FileShare.Write,
			/// <summary>
			/// Partage autorisé
			/// </summary>
			DENYNONE = (int)FileShare.ReadWrite
		}

		/// <summary>
		/// Modes d'ouverture
		/// </summary>
		public enum eModeOuverture
		{
			/// <summary>
			/// Ouvrir le fichier seulement s'il existe
			/// </summary>
			OPEN = (int)FileMode.Open,
			/// <summary>
			/// Créer le fichier s'il existe, en effaçant l'ancien
			/// </summary>
			CREATE = (int)FileMode.Create,
			/// <summary>
			/// Ouvrir si un fichier existe ou creer s'il n'existe pas 
			/// </summary>
			OPENCREATE = (int)FileMode.OpenOrCreate
		}

		/// <summary>
		/// Mode de positionnement
		/// </summary>
		public enum eModeSeek
		{
			/// <summary>
			/// Début du fichier
			/// </summary>
			SBEGIN = (int)SeekOrigin.Begin,
			/// <summary>
			/// A l'emplacement courant
			/// </summary>
			SCURRENT = (int)SeekOrigin.Current,
			/// <summary>
			/// A la fin du fichier
			/// </summary>
			SEND = (int)SeekOrigin.End
		}

		#endregion

		#region ATTRIBUTS

		/// <summary>
		/// Contenu du fichier
		/// </summary>
		IsolatedStorageFileStream m_Fichier = null;
		/// <summary>
		/// Chemin du fichier
		/// </summary>
		string m_czNomFichier = null;

		#endregion

		#region PROPRIETES

		/// <summary>
		/// Flux du fichier ouvert, null si aucun fichier n'est ouvert
		/// </summary>
		public IsolatedStorageFileStream FileStream
		{
			// Holds the value only while a file is open; Ferme sets it back to null.
			get
			{
				return m_Fichier;
			}
		}
		/// <summary>
		/// Nom du fichier
		/// </summary>
		public string NomFichier
		{
			// Set only after OpenFile succeeds, so a failed open never records the path it was
			// given.
			get
			{
				return m_czNomFichier;
			}
		}

		#endregion

		#region CONSTRUCTEUR

		/// <summary>
		/// Constructeur.
		/// </summary>
		public DiskFile()
			: base()
		{
		}

		#endregion

		#region METHODES PUBLIQUES

		/// <summary>
		/// Implémentation de l'interface IDisposable
		/// </summary>
		public void Dispose()
		{
			// Closing twice is harmless, because Ferme does nothing once the stream is null.
			Ferme();
		}

		/// <summary>
		/// Ouvre un fichier
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <param name="modeAcces">Mode d'ouverture lecture/écriture</param>
		/// <param name="modePartage">Mode de partages système</param>
		/// <param name="modeOuverture">Mode d'ouverture</param>
		public void Ouvre(string sPath, eModeAcces modeAcces = eModeAcces.READWRITE,
					eModePartage modePartage = eModePartage.DENYNONE, eModeOuverture modeOuverture = eModeOuverture.OPENCREATE)
		{
			// The store handle is disposed when this block ends, but the stream it opened is kept
			// in m_Fichier and stays in use after that.
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					// The enum values are defined as the matching FileMode, FileAccess and
					// FileShare values, so these casts keep their meaning. With the defaults, the
					// file is created if it is missing and opened read/write with full sharing.
					m_Fichier = isoStorage.OpenFile(__s_sCheminStockage(sPath), (FileMode)modeOuverture, (FileAccess)modeAcces, (FileShare)modePartage);
					m_czNomFichier = sPath;
				}
				catch (Exception e)
				{
					// If this instance already had an open stream, the failed assignment left it
					// in place, so it is closed here before the error is raised.
					Ferme();
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_OPEN, e, sPath);
				}
			}
		}

		private static IsolatedStorageFile __s_GetStorage()
		{
			// Every operation goes through this one store, so paths are always relative to the
			// application's user store and never to the real disk. Mono gives no store "for
			// application" outside a deployed application: the store of the domain stands for it.
			return IsolatedStorageFile.GetUserStoreForDomain();
		}

		/// <summary>
		/// Chemin dans le stockage : la racine du stockage est celle des chemins WL, le séparateur de tête est retiré
		/// (le stockage de Mono lit "/x" comme un chemin du disque).
		/// </summary>
		private static string __s_sCheminStockage(string sPath)
		{
			return (sPath == null) ? null : sPath.TrimStart('\\', '/');
		}

		/// <summary>
		/// Ferme le fichier
		/// </summary>		
		public void Ferme()
		{
			if (m_Fichier != null)
			{
				m_Fichier.Close();
				// After the stream is released, the field is set to null so that later calls see
				// "no file open" instead of touching a disposed stream.
				m_Fichier.Dispose();
				m_Fichier = null;
			}
		}

		/// <summary>
		/// Modifie la taille du fichier
		/// </summary>
		/// <param name="lTaille">Nouvelle taille du fichier</param>
		public void SetTaille(long lTaille)
		{
			if (m_Fichier != null)
			{
				// Skips the call when the length is unchanged, so nothing reaches the store and no
				// error can be raised.
				if (lTaille == m_Fichier.Length)
					return;

				try
				{
					m_Fichier.SetLength(lTaille);
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_RESIZE, e, m_czNomFichier);
				}
			}
		}

		/// <summary>
		/// Positionne le curseur de lecture / écriture dans le fichier
		/// </summary>
		/// <param name="lOffset">Nouvelle position dans le fichier en octets</param>
		/// <param name="origin">Mode de positionnement</param>
		public void Seek(long lOffset, eModeSeek origin)
		{
			if (m_Fichier != null)
			{
				try
				{
					m_Fichier.Seek(lOffset, (SeekOrigin)origin);
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_SEEK, e, m_czNomFichier);
				}
			}
		}

		/// <summary>
		/// Lit un nombre d'octets précis dans le fichier à l'emplacement courant
		/// </summary>
		/// <param name="nNbOctet">Nombre d'octets à lire</param>
		/// <returns>Les octets lus, null en cas d'erreur</returns>
		public byte[] Read(int nNbOctet)
		{
			// Returns null when no file is open, which is separate from the empty array returned
			// at end of file or for a zero count.
			if (m_Fichier == null)
				return null;

			MemoryStream resultat = null;
			try
			{
				int nTailleMax = 4096;
				byte[] buffer = new byte[nTailleMax];
				int nNbOctetsLus = 0;
				int nNbOctetsTotal = 0;

				// La taille du buffer de lecture ne doit pas dépasser le nombre d'octets a lire
				if (nNbOctet < nTailleMax)
					nTailleMax = Math.Max(0, nNbOctet);

				resultat = new MemoryStream();
				// Example for nNbOctet = 10000: blocks of 4096 and 4096 are read, the total 8192
				// plus 4096 exceeds 10000, so the last block shrinks to 1808 and the loop stops at
				// 10000. Near the end of the file fewer bytes come back, and the loop stops when
				// Read returns 0.
				while ((nNbOctetsLus = m_Fichier.Read(buffer, 0, nTailleMax)) != 0)
				{
					resultat.Write(buffer, 0, nNbOctetsLus);
					nNbOctetsTotal += nNbOctetsLus;

					// Quand le dernier bloc a lire a une taille inferieure a la taille du buffer
					if (nNbOctetsTotal + nTailleMax > nNbOctet)
					{
						// Once the total reaches the requested count, the block size becomes 0 or
						// less and the break below ends the loop before another Read.
						nTailleMax = nNbOctet - nNbOctetsTotal;
						if (nNbOctetsTotal >= nNbOctet)
							break;
					}
				}

				byte[] byResultat = resultat.ToArray();
				return byResultat;
			}
			catch (IOException e)
			{
				// ThrowFatalAvecErreurSysteme raises the product error. The return only satisfies
				// the compiler.
				Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_READ, e, m_czNomFichier);
				return null;
			}
			finally
			{
				if (resultat != null)
				{
					try
					{
						resultat.Close();
					}
					catch (IOException)
					{
						// Ignore
					}
				}
			}
		}

		/// <summary>
		/// Lit un octets dans le fichier à l'emplacement courant
		/// </summary>
		/// <returns>L'octet lu, -1 en fin de fichier ou en cas d'erreur</returns>
		public int ReadByte()
		{
			if (m_Fichier == null)
				return -1;

			try
			{
				// Returns -1 at end of file, the same as when no file is open, so callers cannot
				// tell those two cases apart.
				int resultat = m_Fichier.ReadByte();
				return resultat;
			}
			catch (IOException e)
			{
				Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_READ, e, m_czNomFichier);
				return -1;
			}
		}

		/// <summary>
		///  Ecrit un nombre quelconque d'octets au curseur courant
		/// </summary>
		/// <param name="buffer">Buffer contenant le nombre d'octets à écrire</param>
		/// <param name="nNbOctet">Nombre d'octets à écrire</param>
		/// <returns>Le nombre d'octets écrits</returns>
		public int nWrite(byte[] buffer, int nNbOctet)
		{
			// Nothing is written when no file is open or the count is zero or less.
			if (m_Fichier == null || nNbOctet <= 0)
				return 0;

			/* MemoryStream offre une fonction Write pour écrire dans le fichier
			 * mais celle ci écrit tout le contenu du tampon, peu importe sa taille
			 * Pour palier à cela, on copie le buffer dans m_Fichier un certain nombre
			 * de fois
			 */
			MemoryStream stream = null;
			try
			{
				// Wraps the caller's array so the copy can go in blocks of at most 4096 bytes
				// while stopping exactly at nNbOctet.
				stream = new MemoryStream(buffer);
				int nTailleMax = 4096;
				byte[] data= new byte[nTailleMax];
				int nSizeOfData = -1;
				int totalWritten = 0;

				if (nNbOctet == -1)
					nNbOctet = buffer.Length;

				// On n'écrit pas plus d'octets que le buffer en contient
				if (nNbOctet < nTailleMax)
					nTailleMax = Math.Max(0, nNbOctet);

				// Copie du buffer dans m_fichier
				while ((nSizeOfData = stream.Read(data, 0, nTailleMax)) > 0)
				{
					m_Fichier.Write(data, 0, nSizeOfData);
					totalWritten += nSizeOfData;

					// Si le bloc a copier est inférieur a la taille du tampon, modifier la taille du tampon en conséquence
					if (totalWritten + nTailleMax > nNbOctet)
					{
						nTailleMax = nNbOctet - totalWritten;
						if (totalWritten >= nNbOctet)
							break;
					}
				}
				return totalWritten;
			}
			catch (IOException e)
			{
				Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_WRITE, e, m_czNomFichier);
				return -1;
			}
			finally
			{
				try
				{
					stream.Close();
				}
				catch (IOException)
				{
					// Ignore
				}
			}
		}

		/// <summary>
		/// Obtention de la position courante dans le fichier
		/// </summary>
		/// <returns>La position courante dans le fichier</returns>
		public long Offset()
		{
			// Returns 0 when no file is open, the same value as for an open file positioned at the
			// start.
			if (m_Fichier != null)
				return m_Fichier.Position;

			return 0;
		}

		/// <summary>
		/// Taille du fichier
		/// </summary>
		public long Length()
		{
			if (m_Fichier != null)
				return m_Fichier.Length;

			return 0;
		}

		/// <summary>
		/// Indique si le fichier existe
		/// </summary>
		/// <param name="sFichier">Chemin du fichier</param>
		/// <returns>BOOL</returns>
		public static bool s_bFichierExiste(string sFichier)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					// Any exception, including one for an invalid path, is reported as "does not
					// exist" instead of being raised.
					return isoStorage.FileExists(__s_sCheminStockage(sFichier));
				}
				catch (Exception)
				{
					return false; // Le fichier recherché n'existe pas
				}
			}
		}

		/// <summary>
		/// Indique si le répertoire existe
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <returns>BOOL</returns>
		public static bool s_bRepertoireExiste(string sPath)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				return isoStorage.DirectoryExists(__s_sCheminStockage(sPath));
			}
		}

		/// <summary>
		/// Supprime un fichier
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>	
		public static void s_SupprimeFichier(string sPath)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					isoStorage.DeleteFile(__s_sCheminStockage(sPath));
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_DELETE, e, sPath);
				}
			}
		}

		/// <summary>
		/// Recherche fichiers
		/// </summary>
		/// <param name="sPattern">Chemin du fichier</param>
		/// <param name="bFullPath">Rendre les chemins complets</param>
		public static string[] s_FindFiles(string sPattern, bool bFullPath)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					// GetFileNames returns bare names without their folder, so the folder of the
					// pattern is put back in front when full paths are requested. Example:
					// "logs\*.txt" gives "logs\a.txt".
					string[] lstFichiers = isoStorage.GetFileNames(__s_sCheminStockage(sPattern));
					if (bFullPath && lstFichiers.Length > 0)
					{
						string sRepertoire;
						// For a pattern with no folder part, s_GetDirectoryName gives the
						// separator, so the names are returned with the separator in front, such
						// as "\a.txt".
						s_GetDirectoryName(ref sPattern, out sRepertoire);
						if (sRepertoire != null && sRepertoire.Length > 0)
						{
							for (int i = 0; i < lstFichiers.Length; i++)
								lstFichiers[i] = System.IO.Path.Combine(sRepertoire, lstFichiers[i]);
						}
					}
					return lstFichiers;
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_FINDFIRST, e);
					return new string[0];
				}
			}
		}

		/// <summary>
		/// Liste les répertoires dans IsolatedStorage
		/// </summary>
		/// <param name="sRepBase">Repertoire explorée</param>
		/// <param name="bFullPath">Rendre les chemins complets</param>
		public static string[] s_ListDirectories(string sRepBase, bool bFullPath)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					// Directory names come back bare, like file names, and are completed the same
					// way as in s_FindFiles.
					string[] lstFichiers = isoStorage.GetDirectoryNames(__s_sCheminStockage(sRepBase));
					if (bFullPath && lstFichiers.Length > 0)
					{
						string sRepertoire;
						s_GetDirectoryName(ref sRepBase, out sRepertoire);
						if (sRepertoire != null && sRepertoire.Length > 0)
						{
							for (int i = 0; i < lstFichiers.Length; i++)
								lstFichiers[i] = System.IO.Path.Combine(sRepertoire, lstFichiers[i]);
						}
					}
					return lstFichiers;
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_FINDFIRST, e);
					return new string[0];
				}
			}
		}

		/// <summary>
		/// Crée un répertoire
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		public static void s_CreeRepertoire(string sPath)
		{
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				try
				{
					isoStorage.CreateDirectory(__s_sCheminStockage(sPath));
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_CREATEDIRECTORY, e, sPath);
				}
			}
		}

		/// <summary>
		/// Supprime un répertoire
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <param name="bRecursif">La suppression doit elle être récursive ?</param>
		public static void s_SupprimeRepertoire(string sPath, bool bRecursif)
		{
			sPath = __s_sCheminStockage(sPath);
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				// A missing directory is reported with its own error before any delete is tried.
				if (!isoStorage.DirectoryExists(sPath))
				{
					Erreur.ThrowFatal(ErreurDiskFile.ERR_FIC_REPEXISTEPAS, sPath);
				}
				try
				{
					if (!bRecursif)
					{
						isoStorage.DeleteDirectory(sPath);
					}
					else
					{
						// Subdirectories are emptied and deleted from the bottom up, because
						// DeleteDirectory only removes empty directories; then the directory itself.
						__SupprimeRepertoireRecursif(sPath, isoStorage);
						isoStorage.DeleteDirectory(sPath);
					}
				}
				catch (Exception e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_DELETEDIRECTORY, e, sPath);
				}
			}
		}

		/// <summary>
		/// Copie un répertoire ou un fichier
		/// </summary>
		/// <param name="sPathSrc">Chemin du fichier source</param>
		/// <param name="sPathDest">Chemin du fichier destination</param>
		/// <param name="bRecursif">La copie doit elle être récursive ?</param>
		public static bool s_bCopieFichier(string sPathSrc, string sPathDest, bool bRecursif)
		{
			sPathSrc = __s_sCheminStockage(sPathSrc);
			sPathDest = __s_sCheminStockage(sPathDest);
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				if (!isoStorage.FileExists(sPathSrc) && !isoStorage.DirectoryExists(sPathSrc))
				{
					Erreur.ThrowFatal(ErreurDiskFile.ERR_FIC_REPEXISTEPAS, sPathSrc);
					return false;
				}
				// Test pour eviter la copie de soi meme
				ComparateurChaine comp = new ComparateurChaine(ComparateurChaine.TYPECOMPARAISON.TYPE_INDIFF_MAJUSCULES);
				// Paths are compared without regard to case, so "A\x.txt" and "a\X.txt" count as
				// the same file. This is reported as a non-fatal notice and returns false.
				if(comp.Equals(sPathSrc, sPathDest))
				{
					Erreur.NotifieNonFatal(ErreurDiskFile.ERR_COPIE_MOIMEME);
					return false;
				}
				if (isoStorage.FileExists(sPathSrc))
				{
					// When the destination is an existing directory, the file keeps its own name
					// inside it.
					if (isoStorage.DirectoryExists(sPathDest))
					{
						sPathDest = Path.Combine(sPathDest, Path.GetFileName(sPathSrc));
					}
					else if (sPathDest.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ||
							sPathDest.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
					{
						// A destination ending with a separator is treated as a folder: the folder
						// is created without its trailing separator, and the source file name is
						// added to it.
						isoStorage.CreateDirectory(s_DecompleteRep(sPathDest));
						sPathDest += Path.GetFileName(sPathSrc);
					}
					else
					{
						// Otherwise the destination is a file path, and its parent folder is
						// created unless it is empty or the root.
						string sDir = Path.GetDirectoryName(sPathDest);
						if (sDir != "" && sDir != System.IO.Path.DirectorySeparatorChar.ToString()
							&& sDir != System.IO.Path.AltDirectorySeparatorChar.ToString())
							isoStorage.CreateDirectory(sDir);
					}
					// Overwrites an existing destination file.
					isoStorage.CopyFile(sPathSrc, sPathDest, true);
					return true;
				}
				else if (isoStorage.DirectoryExists(sPathSrc))
				{
					if (!bRecursif)
						return __s_bCopieUnRepertoire(isoStorage, sPathSrc, sPathDest);
					else
						return __s_bCopieUnRepertoireRecursif(isoStorage, sPathSrc, sPathDest);
				}
				return false;
			}
		}

		/// <summary>
		/// Copie un répertoire en une seule fois
		/// </summary>
		/// <param name="isoStorage">Le stockage isolé courant</param>
		/// <param name="sPathSrc">Chemin du fichier source</param>
		/// <param name="sPathDest">Chemin du fichier destination</param>
		private static bool __s_bCopieUnRepertoire(IsolatedStorageFile isoStorage, string sPathSrc, string sPathDest)
		{
			// Copies only the files directly inside the source, overwriting existing ones.
			// Subdirectories are left to the recursive version.
			if (!isoStorage.DirectoryExists(sPathDest))
			{
				isoStorage.CreateDirectory(sPathDest);
			}
			string[] lstRepertoire = isoStorage.GetFileNames(Path.Combine(sPathSrc, "*"));
			foreach (string sRepertoire in lstRepertoire)
			{
				isoStorage.CopyFile(Path.Combine(sPathSrc, sRepertoire), Path.Combine(sPathDest, sRepertoire), true);
			}
			return true;
		}

		/// <summary>
		/// Copie un répertoire recursivement
		/// </summary>
		/// <param name="isoStorage">Le stockage isolé courant</param>
		/// <param name="sPathSrc">Chemin du fichier source</param>
		/// <param name="sPathDest">Chemin du fichier destination</param>
		private static bool __s_bCopieUnRepertoireRecursif(IsolatedStorageFile isoStorage, string sPathSrc, string sPathDest)
		{
			// Copies the files of each level first, then goes down into each subdirectory, and
			// stops at the first level that fails.
			if (!__s_bCopieUnRepertoire(isoStorage, sPathSrc, sPathDest))
				return false;
			string[] lstRepertoire = isoStorage.GetDirectoryNames(Path.Combine(sPathSrc, "*"));
			foreach (string sRepertoire in lstRepertoire)
			{
				if (!__s_bCopieUnRepertoireRecursif(isoStorage, Path.Combine(sPathSrc, sRepertoire), Path.Combine(sPathDest, sRepertoire)))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Deplace un fichier
		/// </summary>
		/// <param name="sPathSrc">Chemin du fichier source</param>
		/// <param name="sPathDest">Chemin du fichier destination</param>
		public static bool s_bDeplaceFichier(string sPathSrc, string sPathDest)
		{
			sPathSrc = __s_sCheminStockage(sPathSrc);
			sPathDest = __s_sCheminStockage(sPathDest);
			using (IsolatedStorageFile isoStorage = __s_GetStorage())
			{
				// A directory is moved as a whole. Otherwise the source must be an existing file.
				if (isoStorage.DirectoryExists(sPathSrc))
				{
					try 
					{ 
						isoStorage.MoveDirectory(sPathSrc, sPathDest);
						return true; 
					}
					catch (Exception e) 
					{ 
						// The destination is passed before the source as the message arguments.
						Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_RENAME, e, sPathDest, sPathSrc); 
					}
					return false;
				}
				else if (!isoStorage.FileExists(sPathSrc))
				{
					Erreur.ThrowFatal(ErreurDiskFile.ERR_FIC_REPEXISTEPAS, sPathSrc);
					return false;
				}
				try 
				{ 
					isoStorage.MoveFile(sPathSrc, sPathDest); 
					return true; 
				}
				catch (Exception e) 
				{ 
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_RENAME, e, sPathDest, sPathSrc); 
				}
				return false;
			}
		}

		/// <summary>
		/// Decoupe un chemin complet en composants
		/// </summary>
		/// <param name="sPath">Le chemin à découper</param>
		/// <param name="sRepertoire">La composante répertoire</param>
		/// <param name="sFichier">La composante nom du fichier (sans extension)</param>
		/// <param name="sExtension">La composante extension</param>
		public static void s_SplitPath(ref string sPath, out string sRepertoire, out string sFichier, out string sExtension)
		{
			if (String.IsNullOrEmpty(sPath))
			{
				sRepertoire = "";
				sFichier = "";
				sExtension = "";
			}
			else
			{
				// A path with no folder part, such as "a.txt", gives the separator as the folder,
				// "a" as the name and ".txt" as the extension. A null or empty path gives three
				// empty strings.
				sRepertoire = System.IO.Path.GetDirectoryName(sPath);
				if (String.IsNullOrEmpty(sRepertoire))
				{
					sRepertoire = System.IO.Path.DirectorySeparatorChar.ToString();
				}
				sFichier = System.IO.Path.GetFileNameWithoutExtension(sPath);
				sExtension = System.IO.Path.GetExtension(sPath);
			}
		}

		/// <summary>
		/// Décompose un chemin
		/// </summary>
		/// <param name="sPath">Chemin à décomposer</param>
		/// <param name="sRepertoire">Répertoire parent</param>
		/// <param name="sFichier">Nom + extension du fichier</param>
		public static void s_SplitPath(ref string sPath, out string sRepertoire, out string sFichier)
		{
			if (String.IsNullOrEmpty(sPath))
			{
				sRepertoire = "";
			}
			else
			{
				sRepertoire = System.IO.Path.GetDirectoryName(sPath);
				if (String.IsNullOrEmpty(sRepertoire))
				{
					sRepertoire = System.IO.Path.DirectorySeparatorChar.ToString();
				}
			}
			// The file name is computed even for an empty path, so for null it is whatever
			// GetFileName returns.
			sFichier = System.IO.Path.GetFileName(sPath);
		}

		/// <summary>
		/// Obtient le nom seulement du repertoire
		/// </summary>
		/// <param name="sPath">Le chemin d'accès absolu ou relatif d'un fichier ou d'un répertoire</param>
		/// <param name="sRepertoire">Informations relatives au répertoire du sPath</param>
		public static void s_GetDirectoryName(ref string sPath, out string sRepertoire)
		{
			if (String.IsNullOrEmpty(sPath))
			{
				sRepertoire = "";
			}
			else
			{
				sRepertoire = System.IO.Path.GetDirectoryName(sPath);
				if (String.IsNullOrEmpty(sRepertoire))
				{
					// Same rule as s_SplitPath: with no folder part the result is the separator,
					// never an empty string.
					sRepertoire = System.IO.Path.DirectorySeparatorChar.ToString();
				}
			}
		}

		/// <summary>
		/// Retourne le nom du fichier
		/// </summary>
		/// <param name="sPath">Le chemin d'accès absolu ou relatif d'un fichier ou d'un répertoire</param>
		/// <param name="sFichier">Nom plus extension du fichier</param>
		public static void s_GetFileName(string sPath, out string sFichier)
		{
			sFichier = System.IO.Path.GetFileName(sPath);
		}

		/// <summary>
		/// Obtient le nom du fichier sans l'extension et sans le chemin complet
		/// </summary>
		/// <param name="sPath">Chemin d'accès au fichier</param>
		/// <param name="sFichier">Nom du fichier sans l'extension et sans le chemin complet</param>
		public static void s_GetFileNameWithoutExtension(ref string sPath, out string sFichier)
		{
			sFichier = System.IO.Path.GetFileNameWithoutExtension(sPath);
		}

		/// <summary>
		/// Retourne l'extension d'un fichier
		/// </summary>
		/// <param name="sPath">Le chemin d'accès absolu ou relatif d'un fichier ou d'un répertoire</param>
		/// <param name="sExtension">Extension</param>
		public static void s_GetExtension(ref string sPath, out string sExtension)
		{
			sExtension = System.IO.Path.GetExtension(sPath);
		}

		/// <summary>
		/// Crée un chemin complet à partir d'un chemin et d'un nom de fichier
		/// </summary>
		/// <param name="sRepertoire">Chemin d'un répertoire</param>
		/// <param name="sFichier">Nom du fichier</param>
		/// <param name="sPath">Chemin complet</param>
		public static void s_MakePath(ref string sRepertoire, ref string sFichier, out string sPath)
		{
			sPath = System.IO.Path.Combine(sRepertoire, sFichier);
		}

		/// <summary>
		/// Comparaison binaire de 2 fichiers
		/// </summary>
		/// <param name="fichier1">Premier fichier ouvert</param>
		/// <param name="fichier2">Second fichier ouvert</param>
		/// <returns>Vrai si les contenus sont identiques</returns>
		public static bool s_bCompareFichier(DiskFile fichier1, DiskFile fichier2)
		{
			// Both files must already be open. The comparison starts at each file's current
			// position, not at offset 0.
			if (fichier1.Length() != fichier2.Length())
				return false;

			long nNbOctetsALire = fichier1.Length();
			int nTaillemax = 4096;
			// Compares block by block. Example: a 9000-byte file is read as 4096, 4096 and 808
			// bytes, and the last call asks for 4096 but gets back only the remaining bytes.
			for (long i = 0; i < nNbOctetsALire; i += nTaillemax)
			{
				byte[] lpDataFichier1 = fichier1.Read(nTaillemax);
				byte[] lpDataFichier2 = fichier2.Read(nTaillemax);

				if (!UtilCore.ArraysEqual(lpDataFichier1, lpDataFichier2))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Charge un fichier texte
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <returns>Le contenu du fichier</returns>
		public static string s_ChargeFichierTexte(string sPath)
		{
			using (DiskFile file = new DiskFile())
			{
				// Opened read-only with OPEN, so a missing file raises XFILE_OPEN instead of being
				// created.
				file.Ouvre(sPath, eModeAcces.READ, eModePartage.DENYNONE, eModeOuverture.OPEN);
				try
				{
					// The reader detects a byte-order mark and falls back to UTF-8 when there is
					// none.
					using (StreamReader sr = new StreamReader(file.m_Fichier, true))
					{
						string sContenu = sr.ReadToEnd();
						return sContenu;
					}
				}
				catch (IOException e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_READ, e, sPath);
					return "";
				}
			}
		}

		/// <summary>
		/// Sauve un fichier texte
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <param name="sContenu">Texte à écrire</param>
		/// <param name="encodage">Encodage du texte</param>
		public static void s_SauveFichierTexte(string sPath, string sContenu, Encoding encodage)
		{
			using (DiskFile file = new DiskFile())
			{
				// CREATE truncates any existing file, so the text fully replaces the old content.
				file.Ouvre(sPath, eModeAcces.WRITE, eModePartage.DENYNONE, eModeOuverture.CREATE);
				try
				{
					// Disposing the writer flushes the text and closes the file's stream before
					// the DiskFile itself is disposed.
					using (StreamWriter sw = new StreamWriter(file.m_Fichier, encodage))
					{
						sw.Write(sContenu);
					}
				}
				catch (IOException e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_WRITE, e, sPath);
				}
			}
		}

		/// <summary>
		/// Sauve le contenu du stream dans le fichier
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <param name="stream">Flux à écrire</param>
		public static void s_SauveFichierStream(string sPath, Stream stream)
		{
			using (DiskFile file = new DiskFile())
			{
				// The destination is truncated first, then filled with the content that EcritTout
				// writes from the source stream.
				file.Ouvre(sPath, eModeAcces.WRITE, eModePartage.DENYNONE, eModeOuverture.CREATE);
				try
				{
					EcritureFlux curseurEcriture = new EcritureFlux(file.m_Fichier);
					curseurEcriture.EcritTout(stream);
				}
				catch (IOException e)
				{
					Erreur.ThrowFatalAvecErreurSysteme(ErreurDiskFile.XFILE_WRITE, e, sPath);
				}
			}
		}

		/// <summary>
		/// Complète une chaîne avec un composant de répertoire (par adjonction éventuelle d'un '\')
		/// </summary>
		/// <param name="sPath">Chemin à compléter</param>
		/// <returns>Le chemin terminé par un séparateur</returns>
		public static string s_CompleteRep(string sPath)
		{
			// An empty or null path becomes the separator alone. Example: "data" becomes "data\",
			// while "data\" and "data/" stay unchanged.
			if (String.IsNullOrEmpty(sPath))
				return System.IO.Path.DirectorySeparatorChar.ToString();

			char cLast = sPath[sPath.Length - 1];
			if (cLast != System.IO.Path.DirectorySeparatorChar && cLast != System.IO.Path.AltDirectorySeparatorChar)
				return sPath + System.IO.Path.DirectorySeparatorChar;
			else
				return sPath;
		}

		/// <summary>
		/// Décomplète une chaîne avec un composant de répertoire (par suppression éventuelle du '\' final)
		/// </summary>
		/// <param name="sPath">Chemin à décompléter</param>
		/// <returns>Le chemin sans séparateur final</returns>
		public static string s_DecompleteRep(string sPath)
		{
			// Removes only one trailing separator. Example: "data\" becomes "data". An empty or
			// null path is returned as it is.
			if (String.IsNullOrEmpty(sPath))
				return sPath;

			char cLast = sPath[sPath.Length - 1];
			if (cLast == System.IO.Path.DirectorySeparatorChar || cLast == System.IO.Path.AltDirectorySeparatorChar)
				return sPath.Remove(sPath.Length - 1);
			else
				return sPath;
		}

		/// <summary>
		/// Vérifie que le chemin utilise bien les bons \ et /
		/// </summary>
		/// <param name="sChemin">Chemin à normaliser</param>
		/// <returns>Le chemin normalisé</returns>
		public static string s_NormaliseChemin(string sChemin)
		{
			// The verbatim string "\\" is two backslashes, so a doubled backslash is collapsed
			// into one separator. Every "/" is then turned into the separator. Example on Windows:
			// "a\\b/c" becomes "a\b\c".
			sChemin = UtilChaine.ReplaceAll(sChemin, @"\\", System.IO.Path.DirectorySeparatorChar.ToString());
			sChemin = UtilChaine.ReplaceAll(sChemin, @"/", System.IO.Path.DirectorySeparatorChar.ToString());
			return sChemin;
		}
		#endregion

		#region METHODES STATIQUES PRIVEES

		/// <summary>
		/// Supprime un répertoire récursivement
		/// </summary>
		/// <param name="sPath">Chemin du fichier</param>
		/// <param name="isoStorage">Le stockage isolé courant</param>
		private static void __SupprimeRepertoireRecursif(string sPath, IsolatedStorageFile isoStorage)
		{
			// A trailing separator is ensured so that the "*" pattern and the combined child paths
			// are built from the directory itself.
			sPath = s_CompleteRep(sPath);
			string[] lstRepertoire = isoStorage.GetDirectoryNames(sPath + "*");
			foreach (string sRepertoire in lstRepertoire)
			{
				string sRepertoireATraiter = Path.Combine(sPath, sRepertoire);
				// Each child is emptied before it is deleted, because DeleteDirectory removes only
				// empty directories.
				__SupprimeRepertoireRecursif(sRepertoireATraiter, isoStorage);
				isoStorage.DeleteDirectory(sRepertoireATraiter);
			}
			{
				// Files are removed after the subdirectories, leaving the given directory empty.
				string[] lstFichiers = isoStorage.GetFileNames(sPath + "*");
				foreach (string sFichier in lstFichiers)
				{
					isoStorage.DeleteFile(Path.Combine(sPath, sFichier));
				}
			}
		}
		#endregion
	}
}
