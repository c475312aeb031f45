/*
 * Each property builds a new Erreur from a message identifier under MSG.DiskFile. DiskFile hands
 * these to Erreur's throw and notify calls when a storage operation fails or a path is missing.
 */
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Util.DiskFile
{

	/// <summary>
	/// No field is kept, so each getter call constructs its own Erreur and nothing is shared
	/// between callers.
	/// </summary>
	public static class ErreurDiskFile
	{

		/// <summary>
		/// Ouvre raises this with the requested path after closing any half-open stream.
		/// </summary>
		public static Erreur XFILE_OPEN { get { return new Erreur(MSG.DiskFile.IDS_XFILE_OPEN); } }

		public static Erreur XFILE_OPENCREATE { get { return new Erreur(MSG.DiskFile.IDS_XFILE_OPENCREATE); } }

		public static Erreur XFILE_CREATE { get { return new Erreur(MSG.DiskFile.IDS_XFILE_CREATE); } }

		public static Erreur XFILE_RESIZE { get { return new Erreur(MSG.DiskFile.IDS_XFILE_RESIZE); } }

		public static Erreur XFILE_SEEK { get { return new Erreur(MSG.DiskFile.IDS_XFILE_SEEK); } }

		public static Erreur XFILE_DELETE { get { return new Erreur(MSG.DiskFile.IDS_XFILE_DELETE); } }

		public static Erreur ERR_FIC_EXISTEPAS { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_EXISTEPAS); } }

		public static Erreur ERR_FIC_PARAMFPOSITION { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_PARAMFPOSITION); } }

		/// <summary>
		/// s_FindFiles and s_ListDirectories both raise this, without a path argument.
		/// </summary>
		public static Erreur XFILE_FINDFIRST { get { return new Erreur(MSG.DiskFile.IDS_XFILE_FINDFIRST); } }

		public static Erreur XFILE_READ { get { return new Erreur(MSG.DiskFile.IDS_XFILE_READ); } }

		public static Erreur XFILE_WRITE { get { return new Erreur(MSG.DiskFile.IDS_XFILE_WRITE); } }

		public static Erreur XFILE_CREATEDIRECTORY { get { return new Erreur(MSG.DiskFile.IDS_XFILE_CREATEDIRECTORY); } }

		public static Erreur XFILE_DELETEDIRECTORY { get { return new Erreur(MSG.DiskFile.IDS_XFILE_DELETEDIRECTORY); } }

		/// <summary>
		/// s_bDeplaceFichier raises this for both directory and file moves, passing the destination
		/// before the source.
		/// </summary>
		public static Erreur XFILE_RENAME { get { return new Erreur(MSG.DiskFile.IDS_XFILE_RENAME); } }

		/// <summary>
		/// Raised through ThrowFatal, with no system exception attached, when a copy or move source
		/// or a directory to delete is absent.
		/// </summary>
		public static Erreur ERR_FIC_REPEXISTEPAS { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_REPEXISTEPAS); } }

		public static Erreur ERR_FIC_REPINVALIDE { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_REPINVALIDE); } }

		public static Erreur EXTRACTION_RESSOURCE { get { return new Erreur(MSG.DiskFile.IDS_EXTRACTION_RESSOURCE); } }

		public static Erreur ERR_FIC_COMPARE_ERROUVRE { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_COMPARE_ERROUVRE); } }

		public static Erreur ERR_FIC_CHAINEVIDE { get { return new Erreur(MSG.DiskFile.IDS_ERR_FIC_CHAINEVIDE); } }

		/// <summary>
		/// Raised through NotifieNonFatal when source and destination match ignoring case; the copy
		/// then returns false.
		/// </summary>
		public static Erreur ERR_COPIE_MOIMEME { get { return new Erreur(MSG.DiskFile.IDS_ERR_COPIE_MOIMEME); } }

	}

}
