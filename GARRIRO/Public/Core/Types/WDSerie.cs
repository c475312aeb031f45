/*
 * Literal series of values, possibly nested, exposed as a read-only array: assigning to it is
 * refused and RazVariable does nothing. GetNbElementSerie walks nested series and records, for
 * each nesting level, the largest element count found, which gives the extents of a
 * multi-dimensional array.
 */
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using System;

namespace GARRIRO.Public.Core.Types
{
    public class WDSerie : WDTypeComplexe, IWDTableauBase
	{
		#region Instance

		private WDObjet[] m_tabValeurs;
		
		public WDSerie(WDObjet[] valeurs)
		{
			m_tabValeurs = valeurs;
		}

		//Retourne le tableau de valeurs
		public WDObjet[] GetTabValeurs()
		{
			return m_tabValeurs;
		}

        //Retourne le nombre d'élement dans chaque niveau de la série
		public void GetNbElementSerie(Int32[] tabNbElement, int nNiveauSousSerie, bool bSerieMixte)
		{
			// Nesting deeper than the length of tabNbElement is reported as exceeding the maximum
			// array dimension.
			if (nNiveauSousSerie >= tabNbElement.Length)
			{
				Erreur.ThrowFatal(ErreurCore.TABLEAU_MAX_DIMENSION);
			}

			WDObjet[] tabValeurs = GetTabValeurs();
			int nNbValeurs = tabValeurs.Length;
			bool bContientTab = false;
            bool bContientElem = false;
			for (int i = 0; i < nNbValeurs; i++)
			{
				WDObjet valeur = tabValeurs[i];
                // Unless bSerieMixte is set, one level may not hold both series and plain values;
                // the check fires whichever kind comes first.
                if (valeur is WDSerie)
                {
                    if (bContientElem && !bSerieMixte)
                    {
                        Erreur.ThrowFatal(ErreurCore.TABLEAU_VALEUR_COHERENT);
                    }
                    bContientTab = true;
				    ((WDSerie)valeur).GetNbElementSerie(tabNbElement, nNiveauSousSerie + 1, bSerieMixte);
                }
                else
                {
                    if (bContientTab && !bSerieMixte)
                    {
                        Erreur.ThrowFatal(ErreurCore.TABLEAU_VALEUR_COHERENT);
                    }
                    bContientElem = true;
                }
			}
			// Counts only grow, so tabNbElement must start at zero. For [[1,2],[3,4,5]], level 1
			// becomes 2 and then 3, and level 0 becomes 2.
			tabNbElement[nNiveauSousSerie] = Math.Max(nNbValeurs, tabNbElement[nNiveauSousSerie]);
		}

		#endregion Instance

		#region Heritage de WDObjet

		public override string GetNomType()
		{
			return MSG.Core.IDS_WLT_ARR;
		}

		public override WLTYPE GetTypeVar()
		{
			return WLTYPE.WLT_ARRAY;
		}

		public override void Release()
		{
			m_tabValeurs = null;
		}

		//Valeur de l'objet
		public override WDObjet Valeur
		{
			set
			{
				Erreur.ThrowFatal(ErreurCore.AFFECTATION_INTERDITE_EXEC);
			}
		}

		public override void RazVariable()
		{
		}

		#endregion Heritage de WDObjet,

		#region Implementation de IWDTableau

		//Indique si le tableau n'a qu'une seule dimension
		public bool vbIsTableau1Dimension()
		{
			// An empty series, or one holding only plain values, counts as one-dimensional.
			WDObjet[] tabElement = GetTabValeurs();
			foreach (WDObjet valeur in tabElement)
			{
				if (valeur is WDSerie)
				{
					return false;
				}
			}
			return true;
		}

		//Récupère le nombre d'éléments du tableau
		public int vnGetNbElement()
		{
			return GetTabValeurs().Length;
		}

        //Retourne l'élément du tableau à l'indice spécifié
		public WDObjet vGetElementAt(int nIndice)
		{
			// The index is zero-based, and an index outside the series throws
			// IndexOutOfRangeException.
			return GetTabValeurs()[nIndice];
		}

		#endregion Implementation de IWDTableau
	}
}
