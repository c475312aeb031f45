/*
 * Builds a new Erreur from the localized duplicate-lock string on every access, which
 * NamedLockManager.Register raises.
 */
namespace GARRIRO.Synchronization
{
    using GARRIRO.Interne.Core;

    public static class ErrorMessages
    {
        public static Erreur ErrorTemplate
        {
            get
            {
                return new Erreur(global::Localization.StringResources.DuplicateLockMessage);
            }
        }
    }
}
