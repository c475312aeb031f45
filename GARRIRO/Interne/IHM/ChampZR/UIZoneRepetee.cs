using System.Windows;
using GARRIRO.Interne.IHM.ChampALibelle;



namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// UIZoneRepetee : champ zone répétée à libellé, dont la zone cliente est une UIClientZoneRepetee.
	/// </summary>
	internal class UIZoneRepetee : UIChampALibelle
	{
		private UIClientZoneRepetee m_UIClientZoneRepetee;
		public UIClientZoneRepetee UIClientZoneRepetee { get { return (UIClientZoneRepetee)m_UIClientZoneRepetee; } }

		public UIZoneRepetee() {
			// The repeating list is created here and registered as the client area under the
			// label.
			m_UIClientZoneRepetee = new UIClientZoneRepetee();

			_SetZoneCliente(m_UIClientZoneRepetee);
		}
	}
}
