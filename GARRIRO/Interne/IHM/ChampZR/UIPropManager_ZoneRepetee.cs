using System;
using System.Windows;
using GARRIRO.Interne.IHM;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.ChampZR;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampZR;

namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// File : UIPropManager_ZoneRepetee.cs
	/// </summary>
	internal class UIPropManager_ZoneRepetee : UIPropManager
	{

		private UIClientZoneRepetee m_UIZR;

		public UIPropManager_ZoneRepetee(UIClientZoneRepetee uiZR) : base(uiZR) {
			m_UIZR = uiZR;
		}

		/// <summary>
		/// Position is read from the field's selection. The maximum occurrence is the list
		/// control's item count, not the field's Occurrence.
		/// </summary>
		protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue) {
			switch (eProp) {
				case WDObjet.EPROPRIETE.PropValeur:
					WDZoneRepetee repetee = (WDZoneRepetee)m_UIZR.ChampWD;
					outValue = new WDEntier(repetee.IndiceWLSelection); 
					return true;
				case WDObjet.EPROPRIETE.PropOccurrence:
					outValue = new WDEntier(m_UIZR.Items.Count);
					return true;
			}
			return base._vbTryGetPropriete(eProp, out outValue);
		}

		protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {
			switch (eProp) {
				case WDObjet.EPROPRIETE.PropValeur:
					// The script index goes through SetSelection, which converts it to a list
					// index; all other properties fall to the base manager.
					m_UIZR.SetSelection(newValue.GetInt());
					return true;
			}

			return base._vbTrySetPropriete(eProp, newValue);
		}
	}
}
