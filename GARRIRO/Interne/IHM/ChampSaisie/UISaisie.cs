/*
 * Builds the visual part of the labelled entry field: the constructor creates its UIClientSaisie,
 * registers it as the client zone and exposes it to WDSaisie.
 */
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.IHMCore;
using System.Windows.Controls;
using GARRIRO.Interne.IHM.ChampSaisie;

namespace GARRIRO.Interne.IHM.ChampSaisie
{
    internal class UISaisie : UIChampALibelle
    {
        private UIClientSaisie m_UIClientSaisie;

        public UIClientSaisie UIClientSaisie
        {
            get { return m_UIClientSaisie; }
        }

        public UISaisie()
        {
            m_UIClientSaisie = new UIClientSaisie();
            // Registration must happen in the constructor so the client zone exists as soon as the
            // field is created.
            _SetZoneCliente(m_UIClientSaisie);
        }
    }
}
