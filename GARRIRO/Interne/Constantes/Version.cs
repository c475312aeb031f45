namespace GARRIRO.Interne.Constantes
{
	/// <summary>
	/// Permet de récupérer la version de garriro.core.runtime.dll
	/// </summary>
	public static class Version {
        /// <summary>Version majeure de garriro.core.runtime.dll</summary>
        public static readonly int XVER_PRODUCT_MAJOR = 18;

        /// <summary>Version mineure de garriro.core.runtime.dll</summary>
        public static readonly int XVER_PRODUCT_MINOR = 0;

        /// <summary>Numéro de version de garriro.core.runtime.dll</summary>
        public static readonly int XVER_MODULE_BUILD = 8;

        /// <summary>Numéro de build de garriro.core.runtime.dll</summary>
        public static readonly int XVER_MODULE_REVISION = 0;
	}
}
