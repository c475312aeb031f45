/*
 * Manages properties for a UIConteneur. Each switch has only a default branch, so every property
 * read or write is handed unchanged to the base UIPropManager.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM.IHMCore;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    /// <summary>
    /// Gère les propriétés d'un UIConteneur
    /// </summary>
    public abstract partial class UIPropManager_Conteneur : UIPropManager
    {
        public UIPropManager_Conteneur(UIConteneur uiConteneur) :
            base(uiConteneur)
        {
            // Keeps the container typed as UIConteneur for this manager.
            m_UIConteneur = uiConteneur;
        }

        protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
        {
            switch(eProp)
            {
                default:
                    // The base call's bool result tells whether the property was found.
                    return base._vbTryGetPropriete(eProp, out outValue);
            }
        }

        protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            switch (eProp)
            {
                default:
                    // Returns false when the base does not handle the property.
                    return base._vbTrySetPropriete(eProp, newValue);
            }
        }

    }
}
