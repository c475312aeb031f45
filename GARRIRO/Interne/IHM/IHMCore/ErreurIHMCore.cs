using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.MSG;

namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Définit l'existence des erreurs pouvant survenir dans le core
    /// </summary>
    static internal class ErreurIHMCore
    {
        public static Erreur VARIABLE_GLOBALE_FENETRE_INEXISTANTE
        {
            get 
            {
                // Each read builds a new Erreur whose message is looked up with the current
                // resource culture.
                return new Erreur(GARRIRO.MSG.IHMCore.IDS_ERREURVARIABLEGLOBALEFENETREINEXISTANTE);
            }
        }
        public static Erreur TYPE_CHAMP_INVALIDE
        {
            get
            {
                return new Erreur(GARRIRO.MSG.IHMCore.IDS_ERR_TYPE_CHAMP_INVALIDE);
            }
        }
    }
}
