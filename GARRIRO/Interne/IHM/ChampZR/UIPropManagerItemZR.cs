using System.Windows;
using GARRIRO.Interne.IHM.ChampConteneur;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;



namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// File : UIPropManagerItemZR.cs
	/// </summary>
	internal class UIPropManagerItemZR : UIPropManager_Conteneur
	{
		/// <summary>
		/// Both overrides pass straight to the container manager, so a row handles exactly the
		/// container properties.
		/// </summary>
		private UIItemZR m_UIItemZR;

		public UIPropManagerItemZR(UIItemZR itemZR) : base(itemZR) {
			m_UIItemZR = itemZR;

		}

		protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue) {
			return base._vbTryGetPropriete(eProp, out outValue);
		}

		protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
			return base._vbTrySetPropriete(eProp, newValue);
		}
	}
}
