/*
 * Represents one row of a WDZoneRepetee as a container of fields plus a store of attribute values
 * keyed by attribute name. An attribute either names a child field and property, which then holds
 * the value, or has no target, in which case the row's dictionary holds it. SetValeurAttribut
 * writes to both places, while GEN_GetValeurAttribut prefers the child field when it exists. The
 * row sizes itself from the zone on initialisation. Sub-elements resolve to row-bound attributes
 * first, then to child fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM.ChampConteneur;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.IHM.ChampZR;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core;
using GARRIRO.MSG;
using ChampZR_Message = GARRIRO.MSG.ChampZR;

namespace GARRIRO.Public.IHM.ChampZR
{
    public class ItemZR : WDConteneur
    {
        #region Construction
        private WDZoneRepetee m_ZoneRepetee;
        /// <summary>
        /// A null zone throws; the row's width is anchored, with dLargeur set to 1.
        /// </summary>
        public ItemZR(WDZoneRepetee wdZoneRepetee)
            :base(new UIItemZR(wdZoneRepetee) )
        {
            Throw.IfNull(wdZoneRepetee);
            m_ZoneRepetee = wdZoneRepetee;
            Ancrage().bAncreLargeur = true;
            Ancrage().dLargeur = 1;
        } 
        #endregion

        #region Type
        public override string GetNomType()
        {
            return ChampZR_Message.IDS_ITEMZR;
        } 
        #endregion

        #region Propriete

        public override WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
        {
            // The value joins every attribute value in the zone's attribute order with tabs; an
            // attribute with no stored value gives an empty slot, e.g. three attributes with only
            // the second set give "\tB\t".
            if (eProp == WDObjet.EPROPRIETE.PropValeur)
            {
                StringBuilder sb = new StringBuilder();
                bool bPremier = true;
                foreach (AttributZR att in m_ZoneRepetee.ListeAttributs)
                {
                    if (!bPremier)
                    {
                        sb.Append("\t");
                    }

                    WDObjet valeurAtt = null;
                    m_ValeursAttributs.TryGetValue(att.NomLogique, out valeurAtt);
                    sb.Append(valeurAtt);
                    bPremier = false;
                }
                return WDObjet.Create(sb.ToString());
            }
            return base.GetPropriete(eProp);
        }

        #endregion

        #region IWDChampConteneur

        #region Visite

        /// <summary>
        /// A row cannot be visited on its own; any visit throws InvalidOperationException.
        /// </summary>
        protected override eResultatVisite GEN_vVisite(IVisiteur visiteur)
        {
            throw new InvalidOperationException("ItemZR:vVisite");
        } 
        #endregion

        protected override void GEN_AjouteChamp(WDChamp Champ)
        {
            // Initialiser "à la main", les positions des champs sont vierges
            Champ.InitialiserObjet();
            base.GEN_AjouteChamp(Champ);
        }


        protected override void GEN_vInitialiserObjet()
        {
            base.GEN_vInitialiserObjet();
            // A new row takes the zone's width and the zone's line height. The width is read on screen and is given
            // back in editor units, as the initial size is.
            GEN_SetTailleInitiale(DPI.s_n2DPIEdition(m_ZoneRepetee.GetPropriete(WDObjet.EPROPRIETE.PropLargeur).GetInt()), m_ZoneRepetee.GEN_HauteurLigne);
        }

        /// <summary>
        /// After initialisation, a width still differing from the zone's is corrected through
        /// vAppliqueAncrage by the gap, e.g. zone 400 and row 380 pass 20 and 0.
        /// </summary>
        protected override void _vPostInitialiserObjet()
        {
            base._vPostInitialiserObjet();
            int nLargeurActuelle = GetPropriete(WDObjet.EPROPRIETE.PropLargeur).GetInt();
            int nLargeurCible = m_ZoneRepetee.GetPropriete(WDObjet.EPROPRIETE.PropLargeur).GetInt();
            if (nLargeurActuelle != nLargeurCible)
            {
                vAppliqueAncrage(nLargeurCible - nLargeurActuelle, 0);
            }
        }

        #endregion


        #region Attribut

        /// <summary>
        /// Returns the zone's attribute bound to this row; an unknown name throws instead of giving
        /// null.
        /// </summary>
        public AttributZR GEN_GetAttributParNom(string sNomAttribut)
        {
            AttributZR att = m_ZoneRepetee.GEN_GetAttributParNom(sNomAttribut);
            Throw.IfNull(att);
            return new AttributZRSurItem(att, this);
        }

        /// <summary>
        /// An unknown name gives null rather than throwing, which lets TriZR.Compare treat that key
        /// as missing for both rows.
        /// </summary>
        public WDObjet GEN_GetValeurAttribut(string sNomAttribut)
        {
            AttributZR att = m_ZoneRepetee.GEN_GetAttributParNom(sNomAttribut);
            if (att == null)
            {
                return null;
            }
            return GEN_GetValeurAttribut(att);
        }

        /// <summary>
        /// Values keyed by NomLogique; they serve attributes without a target field and, as a
        /// fallback, those whose target field is not found in this row.
        /// </summary>
        IDictionary<string, WDObjet> m_ValeursAttributs = new Dictionary<string, WDObjet>();

        public WDObjet GEN_GetValeurAttribut(AttributZR att)
        {
            if (att == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(att.NomChampCible))
            {
                // Valeur gérée par l'item
                WDObjet valeurAtt = null;
                m_ValeursAttributs.TryGetValue(att.NomLogique, out valeurAtt);
                return valeurAtt;
            }
            else
            {
                // When the named field is absent from this row, the stored copy is returned;
                // otherwise the field's property is read live, so a change made in the field
                // itself shows here even if the dictionary holds an older value.
                WDChamp champCompte = GetChamp(att.NomChampCible);
                if (champCompte == null)
                {
                    WDObjet valeurAtt = null;
                    m_ValeursAttributs.TryGetValue(att.NomLogique, out valeurAtt);
                    return valeurAtt;
                }
                else
                {
                    return champCompte.GetPropriete(att.Propriete);
                }
            }
        }

        /// <summary>
        /// Records the value under NomLogique, replacing any earlier one, then also pushes it into
        /// the target field's property when that field exists in this row.
        /// </summary>
        public void SetValeurAttribut(AttributZR att, WDObjet Valeur)
        {
            if (m_ValeursAttributs.ContainsKey(att.NomLogique))
            {
                m_ValeursAttributs[att.NomLogique] = Valeur;
            }
            else
            {
                m_ValeursAttributs.Add(att.NomLogique, Valeur);
            }

            WDChamp CampCible = GetChamp(att.NomChampCible);
            if (CampCible != null)
            {
                CampCible.SetPropriete(att.Propriete, Valeur);
            }
        }

        #endregion

        #region Sous element

        /// <summary>
        /// A name is looked up among the zone's attributes first, giving one bound to this row,
        /// then among the row's fields; a name matching neither is a fatal unknown-element error.
        /// </summary>
        public override WDObjet GetSousElement(string Nom)
        {
            AttributZR att = null;
            if (m_ZoneRepetee.bTryGetAttributParNom(Nom, out att))
            {
                return new AttributZRSurItem(att, this);
            }
            else
            {
                WDChamp Champ = GetChamp(Nom);
                if (Champ != null)
                {
                    return Champ;
                }
            }
            Erreur.ThrowFatal(ErreurCore.ELEMENT_INCONNU, Nom);
            return null;
        }

        /// <summary>
        /// Same dispatch as in AttributZR: numbers and strings are used directly, otherwise the
        /// element's Valeur is tried; numbers go to the inherited index overload.
        /// </summary>
        public override WDObjet GetSousElement(WDObjet SousElement)
        {
            if (SousElement.EstTypeNumerique())
            {
                return GetSousElement(SousElement.GetInt());
            }

            if (SousElement.EstTypeChaine())
            {
                return GetSousElement(SousElement.GetString());
            }

            WDObjet v = SousElement.Valeur;
            if (v != null)
            {
                if (v.EstTypeNumerique())
                {
                    return GetSousElement(v.GetInt());
                }

                if (v.EstTypeChaine())
                {
                    return GetSousElement(v.GetString());
                }
            }

            Erreur.ThrowFatal(ErreurCore.ELEMENT_INCONNU, SousElement.GetString());
            return null;
        } 
        #endregion
    }
}
