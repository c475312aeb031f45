/*
 * Binds an attribute to one fixed row, so reading or writing its value goes to that row instead of
 * the zone's current selection.
 */
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.IHM.ChampZR
{
    class AttributZRSurItem : AttributZR
    {
        private ItemZR m_Item;

        public AttributZRSurItem(AttributZR att, ItemZR item)
            : base(att)
        {
            Interne.Util.Throw.IfNull(item);
            m_Item = item;
        }

        protected override ItemZR _vGetItemZRCible()
        {
            return m_Item;
        }
    }
}
