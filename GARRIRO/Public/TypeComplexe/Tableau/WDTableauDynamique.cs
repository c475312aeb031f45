/*
 * Wraps the simple array so that reading it before allocation or after release raises a fatal
 * error. A release flag, separate from the base allocation flag, records freeing. Allocating
 * clears that flag. Element access checks for release first and for allocation second.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.TypeComplexe.Tableau;

namespace GARRIRO.Public.TypeComplexe.Tableau
{
    public class WDTableauDynamique : WDTableauSimple
    {
        /// <summary>
        /// Set by release or by a null element fetch, and cleared on each allocation, so a released
        /// array can be allocated again.
        /// </summary>
        private bool m_bLibere;

        public override void vAllouerTableau(int nNbDimensionRestant, int[] tabDimension, int nDimension, int nType, System.Type classe = null, bool bDynamique = false)
        {
            base.vAllouerTableau(nNbDimensionRestant, tabDimension, nDimension, nType, classe, bDynamique);
            m_bLibere = false;
        }

        public override bool vIsDynamique()
        {
            // Reports dynamic only while storage is allocated.
            return m_bAlloue;
        }

        public override void vLiberer()
        {
            if (m_bAlloue)
            {
                vLiberationTableau();
            }
            m_bAlloue = false;
            m_bLibere = true;
        }

        public override WDObjet Valeur
        {
            get
            {
                if (m_bAlloue)
                {
                    return base.Valeur;
                }
                Erreur.ThrowFatal(ErreurCore.VARIABLE_NON_INITIALISEE);
                return null;
            }
        }

        public override WDObjet GetSousElement(int nIndice)
        {
            if (m_bLibere)
            {
                Erreur.ThrowFatal(ErreurTableau.TABLEAU_DEJA_LIBERE);
                return null;
            }
            if (m_bAlloue)
            {
                WDObjet result = base.GetSousElement(nIndice);
                // Casting to object forces a reference comparison that bypasses any equality
                // overload on WDObjet.
                if (null == (object)result)
                {
                    // A null element is taken to mean the storage is already freed, so later calls
                    // fail at the first check.
                    m_bLibere = true;
                    Erreur.ThrowFatal(ErreurTableau.TABLEAU_DEJA_LIBERE);
                }
                return result;
            }
            Erreur.ThrowFatal(ErreurCore.VARIABLE_NON_INITIALISEE);
            return null;
        }

        public override void vCopierTableau(GARRIRO.Interne.TypeComplexe.Tableau.IWDTableau tableau)
        {
            // Sizes this array to the source's dimensions but keeps its own element type.
            vAllouerTableau(tableau.vGetNbDimension(), ((WDTableau)tableau).GetNbElementParDimension(), 0, m_nType, (System.Type)null, bDynamique: false);
            _CopierValeur((WDTableau)tableau);
        }
    }
}
