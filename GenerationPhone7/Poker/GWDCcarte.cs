/*
 * Describes one card as an image file name, a numeric value and a suit letter. These fields are
 * exposed to the runtime by lowercase name and by position. GWDCcDistrib builds its deck and hands
 * as arrays of this class and reads the fields as "sNom", "eNumCarte" and "sCouleurCarte".
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Public.TypeComplexe.POO;
using GARRIRO.Public.TypeComplexe.Tableau;


namespace GenerationPhone7
{
	public class GWDCcarte : WDClasse
	{
        #region Variables
        /// <summary>
        /// The file name of the card image. It is reached by the member name "snom" and reported at
        /// index 0 as "mWD_sNom".
        /// </summary>
        public WDObjet Name = new WDChaine();
        /// <summary>
        /// The card value, 2 to 14 as set by fWD_initCartes, and the key fWD_trieJeu sorts on.
        /// </summary>
        public WDObjet mWD_eNumCarte = new WDEntier();
        public WDObjet mWD_sCouleurCarte = new WDChaine();
        #endregion
        protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
        {
            switch (sNomMembre)
            {
                case "snom":
                    return Name;
                case "enumcarte":
                    return mWD_eNumCarte;
                case "scouleurcarte":
                    return mWD_sCouleurCarte;
                default:
                    return base.GEN_vGetMembreByName(sNomMembre);
            }
        }
        /// <summary>
        /// Indices 0 to 2 are this class's three fields. Higher indices go to the base class
        /// shifted by three, so index 5 asks the base for its member 2.
        /// </summary>
        protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
        {
            switch (nIndice)
            {
                case 0:
                    membre = Name;
                    sNomMembre = "mWD_sNom";
                    bMembreStatique = false;
                    return true;
                case 1:
                    membre = mWD_eNumCarte;
                    sNomMembre = "mWD_eNumCarte";
                    bMembreStatique = false;
                    return true;
                case 2:
                    membre = mWD_sCouleurCarte;
                    sNomMembre = "mWD_sCouleurCarte";
                    bMembreStatique = false;
                    return true;
                default:
                    return base.GEN_vGetMembreByIndex(nIndice - 3, out membre, out sNomMembre, out bMembreStatique);
            }
        }
	}
}
