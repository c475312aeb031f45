/*
 * Gives the error values used by the ChampZR code; each property builds a new Erreur from its
 * message identifier on every read, so no instance is shared between callers.
 */
using GARRIRO.Interne.Core;
using GARRIRO.MSG;
using ChampZR_Message = GARRIRO.MSG.ChampZR;

namespace GARRIRO.Interne.IHM.ChampZR
{
    static class ErreurChampZR
    {
        public static Erreur	ELEMENT_NON_ZR
        {
            get { return new Erreur(ChampZR_Message.IDS_ERREURELEMENTNONZR) ; }
        }

        public static Erreur ATTRIBUT_INCONNU
        {
            get { return new Erreur(ChampZR_Message.IDS_ERREUR_ATTRIBUT_INCONNU); }
        }
        public static Erreur ELEMENT_NON_ATTRIBUT_ZR
        {
            get { return new Erreur(ChampZR_Message.IDS_ERREURELEMENTNONATTRIBUTZR); }
        }
    }
}
