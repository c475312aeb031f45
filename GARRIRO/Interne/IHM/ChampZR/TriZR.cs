/*
 * Holds an ordered list of sort keys, each an attribute name with a direction, and compares rows
 * key by key so it can serve as an IComparer when sorting them. Keys come from a tab-separated
 * description or are added one at a time, and a name already present is refused. The first key is
 * the main one, and later keys only break ties. bCheckTriAttribut lets a caller check every key
 * against the attributes a zone allows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.ChampZR
{
    internal class TriZR : IComparer<ItemZR>
    {
        private class TriAttribut
        {
            public string NomAttribut { get; set; }
            public bool bCroissant { get; set; }

            /// <summary>
            /// A leading '-' means descending and '+' means ascending, and the sign is stripped;
            /// with no sign the whole text is the name and the order is ascending, e.g. "-Nom"
            /// gives Nom descending.
            /// </summary>
            public TriAttribut(string sDescTri)
            {
                if (sDescTri.StartsWith("-"))
                {
                    this.bCroissant = false;
                    this.NomAttribut = sDescTri.Substring(1);
                }
                else if (sDescTri.StartsWith("+"))
                {
                    this.bCroissant = true;
                    NomAttribut = sDescTri.Substring(1);
                }
                else
                {
                    this.bCroissant = true;
                    NomAttribut = sDescTri;

                }
            }

            public TriAttribut(string sNomAttribut, bool bCroissant)
            {
                this.NomAttribut = sNomAttribut;
                this.bCroissant = bCroissant;
            }
        }

        /// <summary>
        /// Sort keys in priority order; names are unique under CompareNomTriAttribut.
        /// </summary>
        private List<TriAttribut> m_TabTriAttribut = new List<TriAttribut>();

        public TriZR()
        {

        }

        #region Parse, Ajout, Annule

        /// <summary>
        /// Splits on tabs and adds each part in turn; it stops at the first empty or duplicate name
        /// and returns false, but keys added before that stay, e.g. "A\t-B\tA" leaves A and B in
        /// place and returns false.
        /// </summary>
        public bool bParseDescriptionTri(string sDescriptionTri)
        {
            string[] sDecription = sDescriptionTri.Split('\t');
            foreach (string sAtt in sDecription)
            {
                TriAttribut Tri1 = new TriAttribut(sAtt);
                if (false == __bAjouteTri(Tri1))
                {
                    return false;
                }
            }
            return true;
        }

        public bool bAjouteTri(string sNomAttribut, bool bCroissant)
        {
            TriAttribut Tri = new TriAttribut(sNomAttribut, bCroissant);
            return __bAjouteTri(Tri);
        }


        /// <summary>
        /// Refuses an empty name or one already present by name, whatever its direction, so "+A"
        /// after "-A" is rejected.
        /// </summary>
        private bool __bAjouteTri(TriAttribut tri)
        {
            if (string.IsNullOrEmpty(tri.NomAttribut))
            {
                return false;
            }
            CompareNomTriAttribut comparateur = new CompareNomTriAttribut();
            int nIndiceExist = m_TabTriAttribut.FindIndex(t => comparateur.Compare(t, tri) == 0);
            if (nIndiceExist >= 0)
            {
                return false;
            }
            m_TabTriAttribut.Add(tri);
            return true;
        }


        /// <summary>
        /// The direction given to the search key does not matter, since keys are matched by name
        /// only; an absent name is ignored.
        /// </summary>
        public void AnnuleTri(string sNomAttribut)
        {
            TriAttribut triSearch = new TriAttribut(sNomAttribut, true);
            CompareNomTriAttribut comparateur = new CompareNomTriAttribut();
            int nIndice = m_TabTriAttribut.FindIndex(t => comparateur.Compare(t, triSearch) == 0);
            if (nIndice >= 0)
            {
                m_TabTriAttribut.RemoveAt(nIndice);
            }
        }
        #endregion

        #region Tri

        /// <summary>
        /// Walks the keys in priority order and returns at the first one where the two rows differ;
        /// 0 means equal on every key, or no keys at all. Values are looked up by name, so a name
        /// unknown to the zone gives null for both rows and that key is passed over.
        /// </summary>
        public int Compare(ItemZR x, ItemZR y)
        {
            WDObjet valeurAX, valeurAY;
            foreach (TriAttribut Tri in m_TabTriAttribut)
            {
                valeurAX = x.GEN_GetValeurAttribut(Tri.NomAttribut);
                valeurAY = y.GEN_GetValeurAttribut(Tri.NomAttribut);
                bool bNullX = ReferenceEquals(valeurAX, null);
                bool bNullY = ReferenceEquals(valeurAY, null);
                if (bNullX || bNullY)
                {
                    if (bNullX && bNullY)
                    {
                        continue;
                    }
                    // A missing value sorts before a present one when ascending and after it when
                    // descending, e.g. ascending with only x null gives -1, and with only y null
                    // gives 1.
                    return (bNullX == Tri.bCroissant) ? -1 : 1;
                }
                // Only OpInf is used, in both directions; when neither value is below the other
                // the key counts as equal and the next key decides.
                if ((valeurAX as WDObjet).OpInf(valeurAY))
                {
                    return Tri.bCroissant?-1:1;
                }

                if ((valeurAY as WDObjet).OpInf(valeurAX))
                {
                    return Tri.bCroissant?1:-1;
                }
            }
            return 0;
        }
        #endregion

        #region Utilitaires
        /// <summary>
        /// Name of the first key, or an empty string when no sort is set.
        /// </summary>
        public string NomAttributPrincipal
        {
            get 
            {
                if (m_TabTriAttribut.Count <= 0)
                {
                    return "";
                }
                TriAttribut tri0 = m_TabTriAttribut[0];
                return tri0.NomAttribut;
            }
        }

        /// <summary>
        /// Returns false with the first key whose name matches no allowed attribute's NomLogique
        /// under CompareNomLogique; with no keys it returns true and leaves the out name empty.
        /// </summary>
        public bool bCheckTriAttribut(IList<AttributZR> ListeAttributsAutorises, out string sNomAttributInterdit)
        {
            sNomAttributInterdit = "";
            foreach (TriAttribut oTri in m_TabTriAttribut)
            {
                bool bFind = false;
                foreach (AttributZR att in ListeAttributsAutorises)
                {
                    if (ComparateurChaine.CompareNomLogique.Equals(oTri.NomAttribut, att.NomLogique))
                    {
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    sNomAttributInterdit = oTri.NomAttribut;
                    return false;
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Compares keys by name only, so two keys on the same attribute with opposite directions
        /// count as equal here.
        /// </summary>
        class CompareNomTriAttribut : IComparer<TriAttribut>
        {
            public int Compare(TriAttribut x, TriAttribut y)
            {
                return ComparateurChaine.CompareNomLogique.Compare(x.NomAttribut, y.NomAttribut);
            }
        }
    }
}
