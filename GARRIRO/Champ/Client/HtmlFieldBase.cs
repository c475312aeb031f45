using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.IHMCore;

namespace GARRIRO.Champ.Client
{
    /// <summary>
    /// Base of the HTML field: a field with a caption whose client zone is an HtmlChampClient.
    /// </summary>
    public abstract class HtmlFieldBase : WDChampALibelle
    {
        // The field's UI control.
        internal void SetUIChampHTML(HtmlChampHandler handler)
        {
            UIControl = handler;
        }

        internal HtmlChampHandler GetUIChampHTML()
        {
            return (HtmlChampHandler)UIControl;
        }

        public override string GetNomType()
        {
            return "Champ HTML";
        }
    }

    /// <summary>
    /// UI control of the HTML field: the caption and the HTML client.
    /// </summary>
    internal class HtmlChampHandler : UIChampALibelle
    {
        public HtmlChampHandler(HtmlChampClient client) : base(client)
        {
        }

        // Back link, so that the UI reaches the field.
        internal void SetChampWD(WDElementIHM champ)
        {
            ChampWD = champ;
        }
    }
}
