/*
 * Wraps a WebBrowser and a ChampController that points back to this client, and exposes that
 * controller as the host. Refresh runs the base refresh and then lets the controller do its
 * one-time setup, while HandleEvent passes only FillBrowser on to the base RemplitNavigateur.
 */
using Microsoft.Phone.Controls;

namespace GARRIRO.Champ.Client
{
    internal class HtmlChampClient : HtmlChampBase
    {
        internal ChampController Controller;

        protected override ChampHost Hote
        {
            get { return Controller; }
        }

        internal WebBrowser browserControl;
        public WebBrowser Browser
        {
            get { return browserControl; }
            private set { browserControl = value; }
        }

        public HtmlChampClient()
        {
            Browser = new WebBrowser();
            Controller = new ChampController(this);
        }

        public override void HandleEvent(ChampEvent eFamille)
        {
            switch (eFamille)
            {
                // Every event other than FillBrowser is ignored.
                default:
                    break;
                case ChampEvent.FillBrowser:
                    base.RemplitNavigateur();
                    break;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            // Runs after base.Refresh, so the one-time PlaceNavigateur call comes after the first
            // base refresh.
            Controller.EnsureInitialized();
        }
    }
}
