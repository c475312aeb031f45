namespace GARRIRO.Champ.Client
{
    class ChampController : ChampControllerBase
    {
        internal HtmlChampClient Client;
        internal bool IsInitialized;
        internal string HomeUrl = "about:blank";
        internal string CurrentUrl = "";

        public ChampController(HtmlChampClient ChampClientHTML) : base(ChampClientHTML)
        {
            Client = ChampClientHTML;
        }

        /// <summary>
        /// Safe to call on every refresh: PlaceNavigateur runs only while IsInitialized is false.
        /// </summary>
        public void EnsureInitialized()
        {
            if (!IsInitialized)
            {
                PlaceNavigateur();
                IsInitialized = true;
            }
        }
    }

}
