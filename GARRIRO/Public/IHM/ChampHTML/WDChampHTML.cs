/*
 * Each field gets its own HtmlChampClient, wrapped in an HtmlChampHandler, registered with the
 * base, then linked back to this field.
 */
using GARRIRO.Champ.Client;

namespace GARRIRO.Public.IHM.ChampHTML
{
    public class WDChampHTML : HtmlFieldBase
    {
        internal HtmlChampClient htmlClient;

        public WDChampHTML()
        {
            this.htmlClient = new HtmlChampClient();
            base.SetUIChampHTML(new HtmlChampHandler(this.htmlClient));
            base.GetUIChampHTML().SetChampWD(this);
        }
    }
}
