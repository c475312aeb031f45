/*
 * Provides the common base for runtime arrays, stored as a tree where each level holds either
 * sub-arrays in m_tableau or, at the last dimension, element values in m_valeurs, with 1-based
 * access through GetSousElement. Assigning to Valeur does one of three things: it copies a series
 * into the existing elements, growing the array first if needed; it takes over the storage of a
 * compatible array; or it resets the array to null. A linear element number is split into one
 * position per dimension, in row-major order, to read or write the x-th element. s_GetTableauInfo
 * answers information queries through IWDTableau, and four IComparer classes order plain values,
 * rows by one or several columns, or class instances by member names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using GARRIRO.Interne;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.TypeComplexe.Tableau;
using GARRIRO.Public;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.POO;
using ConstanteTableau = GARRIRO.Interne.TypeComplexe.Tableau.ConstanteTableau;

namespace GARRIRO.Interne.TypeComplexe.Tableau
{
    public abstract class WDTableau : WDTypeComplexe, IWDTableau, IWDTableauBase
    {
        /// <summary>
        /// Nombre maximum de dimensions que peuvent avoir les tableaux
        /// </summary>
        protected const int NB_MAX_DIMENSIONS = 10;

        /// <summary>
        /// Tableau de sous-tableaux servant à enregistrer les dimensions d'un tableau multidimensionnel
        /// </summary>
        protected WDTableau[] m_tableau;

        /// <summary>
        /// Tableau de valeurs servant à stocker les éléments de la dernière dimension d'un tableau
        /// </summary>
        protected WDObjet[] m_valeurs;

        /// <summary>
        /// Indice de la dimension courante (Dimension 1 ou Dimension 2)
        /// Par exemple : si j'ai un tableau de texte à 2 dimensions à partir d'un autre tableau de texte à 3 dimensions,
        /// la dimension courante est 2. Cela sert au redimensionnement.
        /// </summary>
        protected int m_nDimensionCourante;

        /// <summary>
        /// Nombre d'éléments que contient le tableau dans sa dimension courante.
        /// </summary>
        protected int m_nNbElement;

        /// <summary>
        /// Signfie combien de dimensions le tableau a : 1 => tableau 1D
        /// </summary>
        protected int m_nNbDimension;
        /// <summary>
        /// Element type code: vIsTableauClasse tests it and s_GetTableauInfo passes it to
        /// s_SizeOfWD. It is kept by __SetToNull and copied by __AffecterTableau.
        /// </summary>
        protected int m_nType;
        /// <summary>
        /// Column count used as the upper bound when vTrierColonnes(string) validates column
        /// numbers.
        /// </summary>
        protected int m_nNbColonne;
        /// <summary>
        /// Size of each dimension, read by vGetNbElement(int) when the array has more than one
        /// dimension and by __AffectationMultiple to decide whether to grow.
        /// </summary>
        protected int[] m_nNbElementParDimension;
        /// <summary>
        /// Reset to 0 both when another array is assigned and when the array is set to null.
        /// </summary>
        protected int m_nPositionCourante;

        /// <summary>
        /// Indique si le tableau a été alloué ou non.
        /// Un tableau peut être alloué et avoir 0 éléments dans sa liste.
        /// </summary>
        protected bool m_bAlloue;
        /// <summary>
        /// Its DeclaringType supplies the element class name and is tested for WDStructure during
        /// series assignment.
        /// </summary>
        protected ConstructorInfo m_constructeur;
        /// <summary>
        /// Copied by __AffecterTableau, cleared by __SetToNull, and checked during series
        /// assignment to allow fixed structure arrays to absorb an extra series level.
        /// </summary>
        protected bool m_bDynamique;

        protected WDTableau()
        {
        }

        /// <summary>
        /// Decides whether Valeur may take over another array's storage. When it returns false, the
        /// setter goes on to the null and error branches.
        /// </summary>
        protected abstract bool _vVerifCompatAffectation(WDTableau tableau);


        public abstract int vAjouterElement(WDObjet obj);
        public abstract int vInsererElement(WDObjet obj, int nIndice);
        public abstract void vSupprimerElement(int nIndice);
        public abstract void vTrier(bool bCroissant);
        public abstract void vTrierColonne(int nColonne, bool bCroissant);
        public abstract void vTrierColonnes(int[] lstColonne);
        public abstract void vTrierTableauClasse(string strNomMembres);
        public abstract int vRecherche(WDObjet[] tab, WDObjet element, int nType, int nIndiceDepart, int nIndiceColonne);
        public abstract int vRechercheMultiColonne(WDObjet[] tab, WDObjet[] tabElement, int nType, int nIndiceDepart, int[] tabIndiceColonne);
        public abstract int vRechercheDichotomique(WDObjet[] tab, WDObjet element, int nIndiceColonne);
        public abstract int vRechercheTableauClasse(WDObjet[] tab, string[] lstNomMembre, WDObjet[] tabElement, int nType, int nIndiceDepart);
        public abstract int vRechercheDichotomiqueClasse(WDObjet[] tab, WDObjet[] tabElement, string[] lstNomMembre);

        public abstract void vRedimensionner(int[] tabDimensions, int nDimensionCourante);
        public abstract void vVersChaine(StringBuilder buffer, string strSeparateurLigne, string strSeparateurColonne);
        public abstract void vDepuisChaine(string strChaine, string strSeparateurLigne, string strSeparateurColonne);
        public abstract void vCopierTableau(IWDTableau tableauSource);
        public abstract void vViderTableau();
        public abstract bool vIsDynamique();


        /// <summary>
        /// Hook that runs before the storage fields are dropped, both in Release and in
        /// __SetToNull, so an override still sees m_tableau and m_valeurs.
        /// </summary>
        public virtual void vLiberationTableau()
        {

        }

        /// <summary>
        /// vLiberationTableau runs first because the lines after it null the storage it may need.
        /// </summary>
        public override void Release()
        {
            vLiberationTableau();
            m_tableau = null;
            m_valeurs = null;
            m_constructeur = null;
            m_nNbElementParDimension = null;
        }

        /***
         * Renvoit vrai si ce tableau est un tableau de structures, de classes ou d'éléments d'interface
         */
        public bool vIsTableauClasse()
        {
            // Compares the element type code against three fixed values. vGetNomClasse relies on
            // this test.
            return (this.m_nType == 37) || (this.m_nType == 36) || (this.m_nType == 111);
        }

        /// <summary>
        /// Returns the name of the type declaring the element constructor, or an empty string for
        /// non-class arrays or when no constructor is recorded.
        /// </summary>
        public string vGetNomClasse()
        {
            if ((this.vIsTableauClasse()) && (this.m_constructeur != null))
            {
                return this.m_constructeur.DeclaringType.Name;
            }
            return "";
        }

        public override string GetNomType()
        {
            return MSG.Core.IDS_WLT_ARR;
        }

        public override WLTYPE GetTypeVar()
        {
            return WLTYPE.WLT_ARRAY;
        }

        /// <summary>
        /// The order of the checks matters: a series is tested before the array and null cases, and
        /// only values matching none of them raise an error.
        /// </summary>
        public override WDObjet Valeur
        {
            set
            {
                WDObjet valeur = value;
                if (valeur is WDSerie)
                {
                    this.__AffectationMultiple((GARRIRO.Public.Core.Types.WDSerie)valeur);
                    return;
                }
                if ((valeur.EstTypeTableau()) && (_vVerifCompatAffectation((GARRIRO.Interne.TypeComplexe.Tableau.WDTableau)valeur)))
                {
                    this.__AffecterTableau((GARRIRO.Interne.TypeComplexe.Tableau.WDTableau)valeur);
                    return;
                }
                if (valeur.vEstTypeNull())
                {
                    this.__SetToNull();
                    return;
                }
                // A value that is neither a series, a compatible array nor null is rejected. At
                // the first dimension this is reported as a forbidden assignment; at deeper levels
                // it is reported as a dimension error, using the total dimension count and the
                // current dimension minus one.
                if (this.m_nDimensionCourante == 1)
                {
                    Erreur.ThrowFatal(ErreurCore.AFFECTATION_INTERDITE_EXEC);
                    return;
                }
                Erreur.ThrowFatal(ErreurTableau.TABLEAU_ERREUR_DIMENSION, this.m_nNbDimension, this.m_nDimensionCourante - 1);
                return;
            }
        }

        /// <summary>
        /// A dynamic array is released through vLiberer. A fixed array keeps its shape, and every
        /// leaf value is reset in place by recursing through the sub-arrays.
        /// </summary>
        public override void RazVariable()
        {
            if (vIsDynamique())
            {
                vLiberer();
                return;
            }
            int nNbTableau;
            int nNbValeur;
			if (m_valeurs == null)
			{
				// With neither storage array set, the count is 0 and nothing is reset.
				nNbTableau = m_tableau != null ? m_tableau.Length : 0;
                int i = 0;
				while (i < nNbTableau)
				{
					m_tableau[i].RazVariable();
					i++;
				}
			}
			else
			{
				nNbValeur = m_valeurs != null ? m_valeurs.Length : 0;
                int j = 0;
				while (j < nNbValeur)
				{
					m_valeurs[j].RazVariable();
					j+=1;
				}
			}
		}

        /// <summary>
        /// Returns the leaf values at the last dimension, otherwise the sub-arrays. The sub-arrays
        /// are returned through array covariance as WDObjet[], so storing a non-WDTableau into the
        /// result would throw ArrayTypeMismatchException.
        /// </summary>
        public WDObjet[] GetTableau()
        {
            if (this.m_valeurs == null)
            {
                return this.m_tableau;
            }
            return this.m_valeurs;
        }

        public WDObjet[] GetTabValeur()
        {
            return this.m_valeurs;
        }

        public WDTableau[] GetTabTableau()
        {
            return this.m_tableau;
        }

        /// <summary>
        /// Indices are 1-based and are checked against m_nNbElement rather than the length of the
        /// storage array. For example, with 3 elements, index 0 or 4 raises TABLEAU_ERREUR_INDICE.
        /// </summary>
        public override WDObjet GetSousElement(int nIndice)
        {
            if (nIndice < 1 || nIndice > this.m_nNbElement)
            {
                Erreur.ThrowFatal(ErreurTableau.TABLEAU_ERREUR_INDICE, this.m_nDimensionCourante, this.m_nNbElement, nIndice);
                return null;
            }
            if (this.m_valeurs == null)
            {
                return this.m_tableau[nIndice - 1];
            }
            return this.m_valeurs[nIndice - 1];
        }

        /// <summary>
        /// Writes the element whose 1-based row-major number is lIndice. An out-of-range number
        /// returns without writing.
        /// </summary>
        public void SetXiemeElement(long lIndice, WDObjet element)
        {
            long[] positions = this.__CalculerPositionXemeElement(lIndice);
            if (positions == null)
            {
                return;
            }
            WDObjet sousElement = null;
            int i = 0;
            // Descends through every dimension except the last, so sousElement ends on the
            // sub-array that owns the target leaf. For a one-dimensional array the loop does not
            // run and the write goes to this array's m_valeurs.
            while (i < positions.Length - 1)
            {
                if (sousElement != null)
                {
                    sousElement = sousElement.GetSousElement(positions[i]);
                }
                else
                {
                    sousElement = this.GetSousElement(positions[i]);
                }
                i+=1;
            }
            if ((sousElement != null) && (sousElement is GARRIRO.Interne.TypeComplexe.Tableau.WDTableau))
            {
                ((GARRIRO.Interne.TypeComplexe.Tableau.WDTableau)sousElement).m_valeurs[((int)positions[positions.Length - 1]) - 1] = element;
                return;
            }
            this.m_valeurs[((int)positions[positions.Length - 1]) - 1] = element;
        }

        /// <summary>
        /// Reads the element at a 1-based row-major number by descending through every dimension.
        /// Returns null when the number is outside 1..total.
        /// </summary>
        public WDObjet GetXiemeElement(long lIndice)
        {
            long[] positions = this.__CalculerPositionXemeElement(lIndice);
            if (positions == null)
            {
                return null;
            }
            WDObjet sousElement = null;
            int i = 0;
            while (i < positions.Length)
            {
                if (sousElement != null)
                {
                    sousElement = sousElement.GetSousElement(positions[i]);
                }
                else
                {
                    sousElement = this.GetSousElement(positions[i]);
                }
                i+=1;
            }
            return sousElement;
        }

        /***
         * Calcule la position du xieme élément d'un tableau multidimensionnel
         * Retourne un tableau de long définissant pour chaque dimension du tableau la position à aller (indice)
         */
        private long[] __CalculerPositionXemeElement(long lIndice)
        {
            // Valid numbers run from 1 to vGetNbElementTotal. Anything else yields null, and
            // callers treat that as nothing to do.
            if (lIndice <= 0L || lIndice > vGetNbElementTotal())
            {
                return null;
            }
            int[] elementParDimension = this.GetNbElementParDimension();
            int length = elementParDimension.Length;
            long[] array = new long[length];
            int nPosition = 0;
            int nIndiceDimension = 0;
            for (int i = 0; i < length - 1; i++)
            {
                // The block size for dimension i is the product of all later dimension sizes. It
                // is held as a double so that the division below is not integer division.
                double dTailleBloc = elementParDimension[i + 1];
                for (int j = i + 2; j < length; j++)
                {
                    dTailleBloc *= elementParDimension[j];
                }
                // Example for dimensions [2,3,4] and lIndice 17. For i=0 the block is 12, the
                // position is ceil(17/12)=2 and 5 remains. For i=1 the block is 4, the position is
                // ceil(5/4)=2 and 1 remains. The result is [2,2,1], and indeed (2-1)*12+(2-1)*4+1
                // = 17.
                nIndiceDimension = (int)Math.Ceiling(lIndice / dTailleBloc);
                array[nPosition++] = nIndiceDimension;
                lIndice = (long)(lIndice - Math.Max(0.0, dTailleBloc * (nIndiceDimension - 1)));
            }
            // After the loop the remainder is the 1-based position in the last dimension, or the
            // whole number when there is one dimension.
            array[nPosition] = lIndice;
            return array;
        }

        /// <summary>
        /// Array.Clone copies only the slots, so each element or sub-array is then cloned again,
        /// leaving the copy with no storage shared with the source. The constructor reference is
        /// not copied here.
        /// </summary>
        public override WDObjet Clone()
        {
            WDTableau tab = (WDTableau)base.Clone();
            int nNbValeur;
            int nNbTableau;
            if (this.m_valeurs != null)
            {
                tab.m_valeurs = (WDObjet[])this.m_valeurs.Clone();
                nNbValeur = this.m_valeurs.Length;
                int j = 0;
                while (j < nNbValeur)
                {
                    tab.m_valeurs[j] = this.m_valeurs[j].Clone();
                    j+=1;
                }
            }
            if (this.m_tableau != null)
            {
                tab.m_tableau = (WDTableau[])this.m_tableau.Clone();
                nNbTableau = this.m_tableau.Length;
                for (int i = 0; i < nNbTableau; i++)
                {
                    tab.m_tableau[i] = (WDTableau)this.m_tableau[i].Clone();
                }
            }
            if (this.m_nNbElementParDimension != null)
            {
                tab.m_nNbElementParDimension = (int[])this.m_nNbElementParDimension.Clone();
            }
            return tab;
        }

        /// <summary>
        /// Clears the shape and the allocation flag but keeps m_nType and m_constructeur, so the
        /// array keeps its element type after being set to null.
        /// </summary>
        private void __SetToNull()
        {
            this.m_bAlloue = false;
            this.m_nDimensionCourante = 0;
            this.m_nNbColonne = 0;
            this.m_nNbDimension = 0;
            this.m_nNbElement = 0;
            this.m_nNbElementParDimension = null;
            this.m_bDynamique = false;
            this.m_nPositionCourante = 0;
            this.vLiberationTableau();
            this.m_valeurs = null;
            this.m_tableau = null;
        }

        /// <summary>
        /// Assigns references to the source's storage and size arrays instead of copying them, so
        /// afterwards both variables share the same elements and per-dimension sizes.
        /// </summary>
        private void __AffecterTableau(WDTableau tableau)
        {
            this.m_bAlloue = tableau.m_bAlloue;
            this.m_constructeur = tableau.m_constructeur;
            this.m_nDimensionCourante = tableau.m_nDimensionCourante;
            this.m_nNbColonne = tableau.m_nNbColonne;
            this.m_nNbDimension = tableau.m_nNbDimension;
            this.m_nNbElement = tableau.m_nNbElement;
            this.m_nNbElementParDimension = tableau.m_nNbElementParDimension;
            this.m_nType = tableau.m_nType;
            this.m_tableau = tableau.m_tableau;
            this.m_valeurs = tableau.m_valeurs;
            this.m_bDynamique = tableau.m_bDynamique;
            this.m_nPositionCourante = 0;
        }

        private void __AffectationMultiple(WDSerie serie)
        {
            // Ten slots, matching NB_MAX_DIMENSIONS. Each is preset to -1 so that the loop below
            // stops at the first slot the series did not fill.
            int[] tabDimensions = new int[10];
            for (int i = 0; i < 10; i++)
            {
                tabDimensions[i] = -1;
            }
            serie.GetNbElementSerie(tabDimensions, 0, false);
            bool bRedimensionner = false;
            int nNbDimensionSerie = 0;
            for (int i = 0; i < 10; i++)
            {
                if (tabDimensions[i] <= -1)
                {
                    break;
                }
                nNbDimensionSerie++;
                // A series deeper than the array is an error. The exception is a fixed array of
                // structures, where the extra level is not counted as a dimension and scanning
                // stops.
                if (nNbDimensionSerie > this.m_nNbDimension)
                {
                    if ((this.m_constructeur != null) && !this.m_bDynamique && typeof(WDStructure).IsAssignableFrom(this.m_constructeur.DeclaringType))
                    {
                        nNbDimensionSerie--;
                        break;
                    }
                    else {
                        Erreur.ThrowFatal(ErreurTableau.TABLEAU_VALEUR_MEME_DIMENSION, nNbDimensionSerie, this.m_nNbDimension);
                    }
                }
                // If the series is larger in this dimension, its size is kept and a resize is
                // requested. Otherwise the slot is overwritten with the current size, so resizing
                // never shrinks any dimension. For example, an array of 2x3 given a 3x2 series is
                // resized to [3,3].
                if (((this.m_nNbDimension == 1) && (tabDimensions[i] > this.m_nNbElement)) || (tabDimensions[i] > this.m_nNbElementParDimension[i]))
                {
                    bRedimensionner = true;
                    continue;
                }
                tabDimensions[i] = this.m_nNbElementParDimension[i];
            }
            // The series must have exactly as many levels as the array has dimensions. A shallower
            // series is rejected here.
            if (nNbDimensionSerie != this.m_nNbDimension)
            {
                Erreur.ThrowFatal(ErreurTableau.TABLEAU_VALEUR_MEME_DIMENSION, nNbDimensionSerie, this.m_nNbDimension);
            }
            if (bRedimensionner)
            {
                // Only the first m_nNbDimension slots are passed on, which drops the -1 sentinels.
                int[] newTabDimensions = new int[this.m_nNbDimension];
                Array.Copy(tabDimensions, 0, newTabDimensions, 0, this.m_nNbDimension);
                this.vRedimensionner(newTabDimensions, 0);
            }
            this.__AffecterSerie(serie, this);
        }

        /// <summary>
        /// Walks the series values by 1-based position. A nested series paired with a sub-array
        /// recurses into it; any other pair sets the existing element's value, so elements are
        /// updated rather than replaced.
        /// </summary>
        private void __AffecterSerie(WDSerie serie, WDTableau tableau)
        {
            WDObjet[] valeurs = serie.GetTabValeurs();
            int length = valeurs.Length;
            for (int i = 0; i < length; i++)
            {
                WDObjet obj = valeurs[i];
                WDObjet obj3 = tableau.GetSousElement(i + 1);
                if ((obj is WDSerie) && (obj3 is WDTableau))
                {
                    this.__AffecterSerie((WDSerie)obj, (WDTableau)obj3);
                }
                else
                {
                    obj3.SetValeur(obj);
                }
            }
        }

        public override WDObjet GetPropriete(EPROPRIETE eProp)
        {
            EPROPRIETE prop = eProp;
            switch (prop)
            {
                case EPROPRIETE.PropOccurrence:
                    {
                        // Occurrence counts every element across all dimensions, not only the
                        // first dimension, so a 3x4 array reports 12.
                        return new WDEntier(this.vGetNbElementTotal());
                    }
                case EPROPRIETE.PropVide:
                    {
                        return new WDBooleen(this.vGetNbElementTotal() == 0);
                    }
            }
            return base.GetPropriete(eProp);
        }

        /// <summary>
        /// Overload for runtime values: the index is converted with GetInt before calling the
        /// abstract int version.
        /// </summary>
        public void vInsererElement(WDObjet param1, WDObjet param2)
        {
            this.vInsererElement(param1, param2.GetInt());
        }

        public void vSupprimerElement(WDObjet param)
        {
            this.vSupprimerElement(param.GetInt());
        }

        /// <summary>
        /// Columns are separated by ';'. A negative number keeps its sign, which
        /// ComparateurTableauColonnes reads as descending. For example, "2;-1" sorts by column 2
        /// ascending, then by column 1 descending.
        /// </summary>
        public void vTrierColonnes(string strColonnes)
        {
            if ((strColonnes == null) || strColonnes.Equals(""))
            {
                // A null or empty list becomes "0", and 0 then fails the range check below.
                strColonnes = "0";
            }
            string[] strTabColonnes = strColonnes.Split(';');
            int length = strTabColonnes.Length;
            int[] lstColonne = new int[length];
            int nIndice = 0;
            WDChaine chaine = new WDChaine();
            for (int i = 0; i < length; i++)
            {
                ((WDObjet)chaine).SetValeur(strTabColonnes[i]);
                int col = ((WDObjet)chaine).GetInt();
                // The absolute value must lie between 1 and the column count, so column 0 and
                // columns beyond vGetNbColonne are rejected.
                if ((Math.Abs(col) < 1) || (Math.Abs(col) > this.vGetNbColonne()))
                {
                    Erreur.ThrowFatal(ErreurTableau.TABLEAU_COLONNE_INCORRECTE, col, this.vGetNbColonne());
                }
                lstColonne[nIndice] = col;
                nIndice++;
            }
            this.vTrierColonnes(lstColonne);
        }

        public string GetNomTableau()
        {
            return "t";
        }

        /***
         * Retourne le nombre d'éléments dans chaque dimension
         */
        public int[] GetNbElementParDimension()
        {
            // Has one slot per dimension and is filled through vGetNbElement(i), so a
            // one-dimensional array reports its storage length.
            int[] returned = new int[m_nNbDimension];
            for (int i = 1; i <= returned.Length; i++)
            {
                returned[i - 1] = this.vGetNbElement(i);
            }
            return returned;
        }

        public int vGetNbDimension()
        {
            return this.m_nNbDimension;
        }

        /// <summary>
        /// Product of the dimension sizes. The first dimension comes from the storage length at
        /// this level. An array with zero dimensions gives 0, and so does any empty dimension.
        /// </summary>
        public int vGetNbElementTotal()
        {
            int returned = 0;
            for (int i = 1; i <= this.vGetNbDimension(); i++)
            {
                if (i == 1)
                {
                    returned = this.vGetNbElement();
                }
                else
                {
                    returned *= this.vGetNbElement(i);
                }
            }
            return returned;
        }

        /// <summary>
        /// A one-dimensional array ignores nDimension and returns its storage length. Otherwise, a
        /// dimension outside 1..size-array length, or a missing size array, gives 0.
        /// </summary>
        public int vGetNbElement(int nDimension)
        {
            if (this.m_nNbDimension == 1)
            {
                return this.vGetNbElement();
            }
            if ((this.m_nNbElementParDimension != null) && (nDimension > 0) && (nDimension <= this.m_nNbElementParDimension.Length))
            {
                return this.m_nNbElementParDimension[nDimension - 1];
            }
            return 0;
        }

        /// <summary>
        /// Counts the storage at this level only, checking leaf values before sub-arrays. This can
        /// differ from m_nNbElement, which GetSousElement uses for its bounds check.
        /// </summary>
        public int vGetNbElement()
        {
            if (this.m_valeurs != null)
            {
                return this.m_valeurs.Length;
            }
            if (this.m_tableau != null)
            {
                return this.m_tableau.Length;
            }
            return 0;
        }

        public override bool vIsAlloue()
        {
            return this.m_bAlloue;
        }

        public int vGetNbColonne()
        {
            return this.m_nNbColonne;
        }

        public int vGetTypeElement()
        {
            return this.m_nType;
        }

        /// <summary>
        /// This base class always answers no duplicates and key type 0. TI_ASSOCIATIF_AVEC_DOUBLON
        /// and TI_TYPE_CLE report these constants.
        /// </summary>
        public bool vIsAvecDoublons()
        {
            return false;
        }

        public int vGetTypeCleTableau()
        {
            return 0;
        }

        /// <summary>
        /// Answers a numeric information query about any IWDTableau. Unknown options, and dimension
        /// numbers out of range, give 0 instead of an error.
        /// </summary>
        public static int s_GetTableauInfo(IWDTableau tableau, int nTypeInfo, int nParam)
        {
            int returned = 0;
            switch ((ConstanteTableau.OPT_TABLEAU_INFO)nTypeInfo)
            {
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_DIMENSION:
                    {
                        // nParam 0 passes this check. For a one-dimensional array it still returns
                        // the element count, and for a multidimensional one vGetNbElement(0)
                        // returns 0.
                        if ((nParam < 0) || (nParam > tableau.vGetNbDimension()))
                        {
                            return 0;
                        }
                        if (tableau.vGetNbDimension() == 1)
                        {
                            returned = tableau.vGetNbElement();
                        }
                        else
                        {
                            returned = tableau.vGetNbElement(nParam);
                        }
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_DYNAMIQUE:
                    {
                        returned = tableau.vIsDynamique() ? 1 : 0;
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_NOMBRECOLONNES:
                    {
                        // Rows and columns are only defined for two-dimensional arrays. For any
                        // other dimension count, both queries return 0.
                        returned = tableau.vGetNbDimension() == 2 ? tableau.vGetNbElement(2) : 0;
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_NOMBREDIMENSIONS:
                    {
                        returned = tableau.vGetNbDimension();
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_NOMBRELIGNES:
                    {
                        returned = tableau.vGetNbDimension() == 2 ? tableau.vGetNbElement(1) : 0;
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_TAILLETOTALE:
                    {
                        // Total size is the element count times the per-element size of the
                        // element type. For example, 12 elements of size 8 give 96.
                        returned = tableau.vGetNbElementTotal() * WDObjet.s_SizeOfWD((WDObjet.WLTYPE)tableau.vGetTypeElement());
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_NOMBRETOTAL:
                    {
                        returned = tableau.vGetNbElementTotal();
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_TYPEELEMENT:
                    {
                        returned = tableau.vGetTypeElement();
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_TAILLEELEMENT:
                    {
                        returned = WDObjet.s_SizeOfWD((WDObjet.WLTYPE)tableau.vGetTypeElement());
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_ASSOCIATIF_AVEC_DOUBLON:
                    {
                        returned = tableau.vIsAvecDoublons() ? 1 : 0;
                        break;
                    }
                case ConstanteTableau.OPT_TABLEAU_INFO.TI_TYPE_CLE:
                    {
                        returned = tableau.vGetTypeCleTableau();
                        break;
                    }
                default:
                    {
                        returned = 0;
                        break;
                    }
            }
            return returned;
        }

        public bool vbIsTableau1Dimension()
        {
            return this.vGetNbDimension() == 1;
        }

        public int vnGetNbElement()
        {
            return this.vGetNbElement();
        }

        /// <summary>
        /// Same 1-based access and bounds check as GetSousElement.
        /// </summary>
        public WDObjet vGetElementAt(int nIndice)
        {
            return this.GetSousElement(nIndice);
        }
    }

    class ComparateurTableauSimple : IComparer
    {
        private bool m_bCroissant = true;

        public ComparateurTableauSimple(bool bSens)
        {
            m_bCroissant = bSens;
        }

        /// <summary>
        /// Ties return 0. Anything neither equal nor greater by OpSup is treated as smaller, and
        /// the sign is flipped for a descending sort.
        /// </summary>
        public int Compare(object o1, object o2)
        {
            WDObjet obj1 = (WDObjet)o1;
            WDObjet obj2 = (WDObjet)o2;
            if (obj1.OpEgal(obj2))
            {
                return 0;
            }
            else if (obj1.OpSup(obj2))
            {
                if (m_bCroissant)
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if (m_bCroissant)
                {
                    return -1;
                }
                return 1;
            }
        }
    }

    class ComparateurTableauColonne : IComparer
    {
        private int m_nColonne;
        private bool m_bCroissant = true;

        public ComparateurTableauColonne(int nColonne, bool bSens)
        {
            this.m_nColonne = nColonne;
            this.m_bCroissant = bSens;
        }

        /// <summary>
        /// Compares two rows by the element in one 1-based column, with the same tie and direction
        /// rules as ComparateurTableauSimple.
        /// </summary>
        public int Compare(object o1, object o2)
        {
            WDTableau tableau = (WDTableau)o1;
            WDTableau tableau2 = (WDTableau)o2;
            if (tableau.GetSousElement(m_nColonne).OpEgal(tableau2.GetSousElement(m_nColonne)))
            {
                return 0;
            }
            else if (tableau.GetSousElement(m_nColonne).OpSup(tableau2.GetSousElement(m_nColonne)))
            {
                if (m_bCroissant)
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if (m_bCroissant)
                {
                    return -1;
                }
                return 1;
            }
        }
    }

    class ComparateurTableauColonnes : IComparer
    {
        private int[] m_lstColonne;
        /// <summary>
        /// Cursor into m_lstColonne that is shared across calls. It is reset to 0 once each
        /// comparison is decided, so one comparer instance serves one sort at a time.
        /// </summary>
        private int m_nColonneEnCours;

        public ComparateurTableauColonnes(int[] lstColonne)
        {
            m_lstColonne = lstColonne;
        }

        public int Compare(object o1, object o2)
        {
            // The sign of the column number gives the direction and its absolute value the column.
            // For example, -3 means column 3 descending.
            int nColonne = m_lstColonne[m_nColonneEnCours];
            bool bCroissant = nColonne >= 0;
            return __ComparaisonColonnes(o1, o2, System.Math.Abs(nColonne), bCroissant);
        }

        private int __ComparaisonColonnes(object o1, object o2, int nColonne, bool bCroissant)
        {
            WDTableau tableau = (WDTableau)o1;
            WDTableau tableau2 = (WDTableau)o2;
            if (tableau.GetSousElement(nColonne).OpEgal(tableau2.GetSousElement(nColonne)))
            {
                // On a tie, the next column in the list decides by recursion. Only when every
                // listed column is equal does the result become 0.
                if (m_nColonneEnCours < m_lstColonne.Length - 1)
                {
                    m_nColonneEnCours++;
                    int newColumn = m_lstColonne[m_nColonneEnCours];
                    bool newSens = newColumn >= 0;
                    return this.__ComparaisonColonnes(o1, o2, System.Math.Abs(newColumn), newSens);
                }
                else
                {
                    m_nColonneEnCours = 0;
                    return 0;
                }
            }
            else
            {
                // Resetting the cursor before returning makes the next call start again from the
                // first column.
                m_nColonneEnCours = 0;
                if (tableau.GetSousElement(nColonne).OpSup(tableau2.GetSousElement(nColonne)))
                {
                    if (bCroissant)
                    {
                        return 1;
                    }
                    return -1;
                }
                else
                {
                    if (bCroissant)
                    {
                        return -1;
                    }
                    return 1;
                }
            }

        }

    }

    class ComparateurTableauClasse : IComparer
    {
        private string[] m_lstNomMembres;
        private bool[] m_lstSensTri;
        private string m_sNomMembreCourant;
        private int m_nIndiceMembre;
        private bool m_bSensCourant;

        /// <summary>
        /// Takes the first member name and its direction. Both lists must be non-empty, and the
        /// directions are read at the same index as the names.
        /// </summary>
        public ComparateurTableauClasse(string[] lstNomMembres, bool[] lstSensTri)
        {
            m_lstNomMembres = lstNomMembres;
            m_lstSensTri = lstSensTri;
            m_sNomMembreCourant = lstNomMembres[0];
            this.m_bSensCourant = m_lstSensTri[0];
        }

        public virtual int Compare(object o1, object o2)
        {
            // Members are looked up by name on each call, so every element must be a WDClasse
            // exposing the current member.
            WDObjet membre1 = ((WDClasse)o1).GetMembreByName(this.m_sNomMembreCourant);
            WDObjet membre2 = ((WDClasse)o2).GetMembreByName(this.m_sNomMembreCourant);
            if (membre1.OpEgal(membre2))
            {
                if (m_nIndiceMembre < (m_lstNomMembres.Length - 1))
                {
                    int nIndiceOldMembre = m_nIndiceMembre;
                    string sNomOldMembre = this.m_sNomMembreCourant;
                    bool bOldSens = m_bSensCourant;
                    m_nIndiceMembre++;
                    this.m_sNomMembreCourant = m_lstNomMembres[m_nIndiceMembre];
                    // Null names in the list are skipped, and the direction is taken from the slot
                    // of the name finally chosen.
                    while (m_sNomMembreCourant == null && m_nIndiceMembre < (m_lstNomMembres.Length - 1))
                    {
                        m_nIndiceMembre++;
                        m_sNomMembreCourant = m_lstNomMembres[m_nIndiceMembre];
                    }
                    m_bSensCourant = m_lstSensTri[m_nIndiceMembre];
                    int returned = Compare(o1, o2);

                    //Pour ne pas destruncturer le code actuel, je recharge les anciennes valeurs
                    m_nIndiceMembre = nIndiceOldMembre;
                    // Restoring the saved index, name and direction after the recursive call means
                    // every top-level call begins with the first member.
                    m_sNomMembreCourant = sNomOldMembre;
                    m_bSensCourant = bOldSens;
                    return returned;
                }
                return 0;

            }
            else if (membre1.OpSup(membre2))
            {
                if (m_bSensCourant)
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if (m_bSensCourant)
                {
                    return -1;
                }
                return 1;
            }
        }
    }
}
