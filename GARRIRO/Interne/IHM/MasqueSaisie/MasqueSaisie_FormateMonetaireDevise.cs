/*
 * A formatted numeric mask in which any other character in the decimal part of the mask is copied
 * as is, and formatting continues.
 */
namespace GARRIRO.Interne.IHM.MasqueSaisie
{
    public class MasqueSaisie_FormateMonetaireDevise : MasqueSaisie_FormateNumerique
    {
        public MasqueSaisie_FormateMonetaireDevise(IUIControlPourMasque champ, string sMasque)
            : base(champ, sMasque)
        {
        }

        /// <summary>
        /// Unlike the base rule, which writes a '0' and stops at an unknown character, this copies
        /// the mask character unchanged and never stops the loop.
        /// </summary>
        protected override void _vTraiteCaractereDecimalInvalide(char CaractInvalide, out string sCaractereAAjouter, out bool bStop)
        {
            sCaractereAAjouter = CaractInvalide.ToString();
            bStop = false;
        }
    }
}
