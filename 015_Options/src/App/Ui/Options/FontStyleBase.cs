namespace App.Ui.Options
{
    public abstract class FontStyleBase : GARRIRO.U.T.T.t
    {
        protected FontStyleBase() {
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
