namespace GARRIRO.Interne.IHM.ChampOption
{
    using GARRIRO.Interne.IHM.IHMCore;

    /// <summary>
    /// An option of a switch or a selector: a field whose UI is a UIOption, added to its field with
    /// WDChampAOptions.GEN_AjouteOption.
    /// </summary>
    public abstract class WDOption : WDChamp
    {
        protected WDOption() {
        }

        /// <summary>
        /// The UI of the option, set by each subclass in its constructor.
        /// </summary>
        protected abstract UIOption GEN_UI { get; }

        internal UIOption GetUIOption() {
            return GEN_UI;
        }

        /// <summary>
        /// Only the font name is stored in GEN_Nom. Size, color and flags are applied by
        /// subclasses.
        /// </summary>
        public void SetName(string sNomPolice) {
            base.GEN_Nom = sNomPolice;
        }

        public abstract void GEN_SetStyleOption(string sNomPolice, double dTaille, uint nCouleur, bool bGras, bool bItalique, bool bSouligne);
    }
}
