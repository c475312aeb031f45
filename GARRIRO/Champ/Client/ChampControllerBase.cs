using Microsoft.Phone.Controls;

namespace GARRIRO.Champ.Client
{
    /// <summary>
    /// Controller of an HTML client: gives the client's browser to it and puts that browser in the client's zone.
    /// </summary>
    internal abstract class ChampControllerBase : ChampHost
    {
        private readonly HtmlChampClient m_Client;

        protected ChampControllerBase(HtmlChampClient client)
        {
            m_Client = client;
        }

        internal override WebBrowser Navigateur
        {
            get { return m_Client.Browser; }
        }

        // Initialisation: the browser becomes the content of the client's zone.
        protected void PlaceNavigateur()
        {
            m_Client.Content = m_Client.Browser;
        }
    }
}
