using GARRIRO.Interne.IHM.ChampALibelle;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Élément portant la partie graphique de l'interrupteur.
	/// </summary>
	internal partial class InterruptorUiHolder : UIChampALibelle
	{
		InterruptorUiHost m_uiHost;

		/// <summary>
		/// The host is the client zone shown under the caption.
		/// </summary>
		public InterruptorUiHolder()
		{
			m_uiHost = new InterruptorUiHost();
			_SetZoneCliente( m_uiHost );
		}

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
