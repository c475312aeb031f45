/*
 * Fixed integer sizes for the application bar and the system tray.
 */
namespace GARRIRO.Interne.Constantes
{
	public class TaillesSysteme
	{
		public const int nAPPLICATION_BAR_HEIGHT = 72;
		public const int nSYSTEMTRAY_HEIGHT_PORTRAIT = 32;
		public const int nSYSTEMTRAY_WIDTH_PAYSAGE = 72;
	}
}
