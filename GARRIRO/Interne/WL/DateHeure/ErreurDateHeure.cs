/*
 * Supplies the date-time error for a negative parameter, built from a message identifier.
 */
#region Using

using GARRIRO.Interne.Core;

#endregion

namespace GARRIRO.Interne.WL.DateHeure
{
    public static class ErreurDateHeure
    {
        #region Propriétés/indexeurs publics statiques

        public static Erreur ERREUR_DATE_PARAMNEGATIF
        {
            // Each read builds a new Erreur instance.
            get
            {
                return new Erreur(MSG.DateHeure.IDS_ERR_DAT_PARAMNEG);
            }
        }

        #endregion
    }
}
