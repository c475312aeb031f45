using System.Windows;
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Public.Core.Types;
using Microsoft.Phone.Controls;

namespace GARRIRO.Champ.Client
{
    /// <summary>
    /// Events of the HTML client.
    /// </summary>
    internal enum ChampEvent
    {
        // The HTML to show changed: the browser is filled with it.
        FillBrowser
    }

    /// <summary>
    /// What the HTML client asks its controller for: the browser that shows the HTML.
    /// </summary>
    internal abstract class ChampHost
    {
        internal abstract WebBrowser Navigateur { get; }
    }

    /// <summary>
    /// Client zone of the HTML field: keeps the HTML it was given (the field's value) and shows it in its
    /// controller's browser.
    /// </summary>
    internal abstract class HtmlChampBase : UIClientBase
    {
        private string m_sHTML = "";
        private UIPropManager_HTML m_UIPropManager;

        protected HtmlChampBase()
        {
            m_UIPropManager = new UIPropManager_HTML(this);
        }

        protected abstract ChampHost Hote { get; }

        internal string HTML
        {
            get { return m_sHTML; }
            set
            {
                m_sHTML = value;
                Refresh();
            }
        }

        public virtual void HandleEvent(ChampEvent eFamille)
        {
        }

        public virtual void Refresh()
        {
            HandleEvent(ChampEvent.FillBrowser);
        }

        // Fills the browser with the HTML kept.
        protected void RemplitNavigateur()
        {
            Hote.Navigateur.NavigateToString(m_sHTML);
        }

        public override void vInitApresCreation()
        {
            base.vInitApresCreation();
            Refresh();
        }

        // The HTML field raises no WL event.
        public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille)
        {
        }

        public override FrameworkElement MainControl
        {
            get { return Hote.Navigateur; }
        }

        protected override UIPropManagerBase _UIPropManager
        {
            get { return m_UIPropManager; }
        }
    }

    /// <summary>
    /// Properties of the HTML client: its value is the HTML shown.
    /// </summary>
    internal class UIPropManager_HTML : UIPropManager
    {
        private HtmlChampBase m_Client;

        public UIPropManager_HTML(HtmlChampBase client) : base(client)
        {
            m_Client = client;
        }

        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
        {
            if (eProp == WDObjet.EPROPRIETE.PropValeur)
            {
                outValue = new WDChaine(m_Client.HTML);
                return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }

        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            if (eProp == WDObjet.EPROPRIETE.PropValeur)
            {
                m_Client.HTML = newValue.GetString();
                return true;
            }
            return base._vbTrySetPropriete(eProp, newValue);
        }
    }
}
