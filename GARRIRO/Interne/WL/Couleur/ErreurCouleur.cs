/*
 * Supplies the error values for colour checks. Each getter builds a new Erreur from the matching
 * MSG.Couleur string on every read. GEN_TSL throws the first three as fatal errors, and
 * GEN_SysTheme reports THEME_INDETERMINE as a non-fatal error.
 */
using GARRIRO.Interne.Core;
using GARRIRO.MSG;


namespace GARRIRO.Interne.WL.Couleur
{
    public static class ErreurCouleur
    {
        #region Messages

        //IDS_ERR_DES_TEINTE_INVALIDE                    
        public static Erreur TEINTE_INVALIDE
        {
            // GEN_TSL raises this when the hue is outside 0 to 360.
            get { return new Erreur(MSG.Couleur.IDS_ERR_DES_TEINTE_INVALIDE, null); }
        }

        //IDS_ERR_DES_SATURATION_INVALIDE                
        public static Erreur SATURATION_INVALIDE
        {
            get { return new Erreur(MSG.Couleur.IDS_ERR_DES_SATURATION_INVALIDE, null); }
        }

        //IDS_ERR_DES_LUMINOSITE_INVALIDE                
        public static Erreur LUMINOSITE_INVALIDE
        {
            get { return new Erreur(MSG.Couleur.IDS_ERR_DES_LUMINOSITE_INVALIDE, null); }
        }

        //IDS_ERR_THEME_INDETERMINE                      
        public static Erreur THEME_INDETERMINE
        {
            get { return new Erreur(MSG.Couleur.IDS_ERR_THEME_INDETERMINE, null); }
        }

        #endregion
    }
}
