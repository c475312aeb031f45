/*
 * Represents one named attribute of a WDZoneRepetee, used as a field whose value lives in a row
 * rather than in the attribute. Reads and writes go through _vGetItemZRCible, which here picks the
 * zone's current selection and which AttributZRSurItem overrides to pin one row. Indexing by
 * number gives an attribute bound to that row. The attribute may name a child field and property
 * of the row, which ItemZR uses to store and fetch the value.
 */
using System.Text;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.ChampConteneur;
using GARRIRO.Public.Core.Types;
using GARRIRO.MSG;
using GARRIRO.Interne.IHM.ChampZR;
using ChampZR_Message = GARRIRO.MSG.ChampZR;

namespace GARRIRO.Public.IHM.ChampZR
{
    public class AttributZR : WDElementIHM, IWDChamp
    {
        public WDZoneRepetee ZoneRepetee { get; private set; }

        #region Valeur

        /// <summary>
        /// With no target row, reading gives null and writing is dropped without error.
        /// </summary>
        public override WDObjet Valeur 
        {
	        get 
	        { 
		        ItemZR item = _vGetItemZRCible();
                if( item != null)
                {
                    return item.GEN_GetValeurAttribut(this);
                }
		         return null;
	        }
	        set 
	        {
                ItemZR item = _vGetItemZRCible();
                if (item != null)
                {
                    item.SetValeurAttribut(this, value);
                }
	        }
        }

        /// <summary>
        /// The target row is the zone's selection when that selection is valid, otherwise null.
        /// </summary>
        protected virtual ItemZR _vGetItemZRCible()
        {
            if (ZoneRepetee.SelectionValide)
            {
                return ZoneRepetee.Selection;
            }
            return null;
        }

        /// <summary>
        /// The attribute only gives access to a row's value, so its copy is a copy of that value
        /// (null with no target row). A row that stored the attribute itself would follow the
        /// selection, and read itself back once selected.
        /// </summary>
        public override WDObjet Clone()
        {
            WDObjet valeur = Valeur;
            return valeur != null ? valeur.Clone() : null;
        }
        #endregion
        #region Nom
        public override string GetNomType()
        {
            return ChampZR_Message.IDS_ATTRIBUTZR;
        } 
        #endregion

        #region Attributes
        public string NomChampCible
        {
            get;
            set;
        }

        public WDObjet.EPROPRIETE Propriete
        {
            get;
            set;
        } 
        #endregion

        #region Construction

        /// <summary>
        /// Only the name is checked; the zone, target field name and property are stored as given,
        /// and an empty target field name means the row keeps the value itself.
        /// </summary>
        public AttributZR(WDZoneRepetee ZRContenant, string sNom, string sNomChampCible, WDObjet.EPROPRIETE ePropriete)
        {
            Throw.IfNullOrEmpty(sNom);
            ZoneRepetee = ZRContenant;
            NomLogique = sNom;
            NomChampCible = sNomChampCible;
            Propriete = ePropriete;
        }

        /// <summary>
        /// Copies the zone, names and property of another attribute, so a subclass can rebind the
        /// same attribute to a different row.
        /// </summary>
        protected AttributZR(AttributZR attSrc)
        {
            ZoneRepetee = attSrc.ZoneRepetee;
            NomLogique = attSrc.NomLogique;
            NomChampCible = attSrc.NomChampCible;
            Propriete = attSrc.Propriete;
        }

        #endregion

        public WDObjet GEN_GetValeurAttribut(ItemZR item)
        {
            return item.GEN_GetValeurAttribut(this);
        }

        #region GetSousElement

        /// <summary>
        /// The index goes to GetItemParIndiceWL unchanged; AttributZRSurItem's constructor throws
        /// if that yields no row.
        /// </summary>
        public override WDObjet GetSousElement(int Indice)
        {
            return new AttributZRSurItem(this, ZoneRepetee.GetItemParIndiceWL(Indice));
        }

        /// <summary>
        /// A numeric index or a name is used directly, otherwise the element's own Valeur is tried
        /// the same way; anything else is a fatal unknown-element error.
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


        #region IWDChamp


        /// <summary>
        /// Offers itself to the visitor as a field; an Abandon answer is passed up, and any other
        /// answer becomes Termine.
        /// </summary>
        protected override eResultatVisite GEN_vVisite(IVisiteur visiteur)
        {
            if (visiteur.VisiteChamp(this) == eResultatVisite.Abandon)
            {
                return eResultatVisite.Abandon;
            }

            return eResultatVisite.Termine;
        } 


        #region Fenetre
        /// <summary>
        /// The window is taken from the containing zone.
        /// </summary>
        public IWDFenetre Fenetre
        {
            get { return ZoneRepetee.Fenetre; }
        #endregion
        } 

        #endregion

        protected override void _vFocus()
        {
            
        }
    }
}
