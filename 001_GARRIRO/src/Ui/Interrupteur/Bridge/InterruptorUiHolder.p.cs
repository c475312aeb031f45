using T.T.T.T;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Élément portant la partie graphique de l'interrupteur.
	/// </summary>
	internal partial class InterruptorUiHolder : ElementWrapper
	{
		/// <summary>
		/// The UI host that WDInterrupteur uses as its UICtrl.
		/// </summary>
		public InterruptorUiHost Host
		{
			get
			{
				return m_uiHost;
			}
		}
	}
}
