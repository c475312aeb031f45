/*
 * Supplies the VM's thread-related errors: each property builds a new Erreur from a MSG.VM message
 * identifier with a null second argument, so every read returns a fresh object.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Contexte;

namespace GARRIRO.Interne.WL.VM
{
    internal static class ErreurVM
    {
        public static Erreur THREAD_DEBLOQUE_COURANT
        {
            get { return new Erreur(MSG.VM.IDS_THREAD_DEBLOQUE_COURANT, null); }
        }

        public static Erreur THREAD_TEMPORISATION_POSITIF
        {
            get { return new Erreur(MSG.VM.IDS_THREAD_TEMPORISATION_POSITIF, null); }
        }

        public static Erreur THREAD_ARRETE_COURANT_UNIQUEMENT
        {
            get { return new Erreur(MSG.VM.IDS_THREAD_ARRETE_COURANT_UNIQUEMENT, null); }
        }
    }
}
