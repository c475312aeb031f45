/*
 * Finds the first row whose value for one attribute matches a search string, either exactly or as
 * a prefix. The attribute, the string and the match mode are fixed at construction. Cherche then
 * walks the given rows in order, comparing text with a ComparateurChaine set to
 * UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.ChampZR
{
    class RechercheZR
    {
        #region Parms

        private AttributZR   __Attribut{ get; set; }
        private string       __sRecherche { get; set; }
        private TypeRecherche __eType { get; set; }
        #endregion
        #region Construction

        public RechercheZR(AttributZR attribut, string sValeurRecherchee, TypeRecherche eTypeRecherche)
        {
            __Attribut = attribut;
            __sRecherche = sValeurRecherchee;
            __eType = eTypeRecherche;
        }

        public enum TypeRecherche
        {
            Identique=0,
            CommencePar=1
        }
	    #endregion		

        #region Utilitaires

        /// <summary>
        /// Returns the first item in enumeration order that matches, or null when none does; rows
        /// whose attribute value is null are skipped rather than compared, and an empty list gives
        /// null.
        /// </summary>
        public ItemZR Cherche( IEnumerable<ItemZR> liste)
        {
            ComparateurChaine comparateur = new ComparateurChaine(ComparateurChaine.TYPECOMPARAISON.UTILISATEUR_INSENSIBLECASE_INSENSIBLEACCENT);
            foreach (ItemZR item in liste)
            {
                WDObjet val = item.GEN_GetValeurAttribut(__Attribut);
                if (val != null)
                {
                    switch (__eType)
                    {
                        case TypeRecherche.Identique:
                            if (comparateur.Equals(val.GetString(), this.__sRecherche))
                            {
                                return item;
                            }
                            break;
                        case TypeRecherche.CommencePar:
                            if (comparateur.bCommencePar(val.GetString(), this.__sRecherche))
                            {
                                return item;
                            }
                            break;
                        // A mode outside the two enum values ends the search at the first row with
                        // a non-null value, returning null without looking at later rows.
                        default:
                            return null;
                    }
                }
            }
            return null;

        }
        #endregion
    }
}
