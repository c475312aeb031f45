using System.Windows;
using GARRIRO.Interne.IHM.ChampConteneur;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.IHM.ChampZR;
using System.Windows.Markup;
using System.Windows.Input;



namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// 	UIItemZR : classe propre au projet Windows Phone.
	/// </summary>
	internal class UIItemZR : UIConteneur_Canvas
	{
		/// <summary>
		/// Each row is tied to its list so that a press selects it.
		/// </summary>
		public UIItemZR(IWDChampAItems UIZoneRepetee) {
			m_UIZoneRepetee = UIZoneRepetee;
			UIPropManagerConteneur = new UIPropManagerItemZR(this);
			this.MouseLeftButtonDown += new MouseButtonEventHandler(UIItemZR_MouseLeftButtonDown);
		}
		IWDChampAItems m_UIZoneRepetee;

		void UIItemZR_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// Reports this row's own field. If ChampWD is not a WDChamp, the argument is null.
			m_UIZoneRepetee.SetSelection(this.ChampWD as WDChamp);
		}
	}
}
