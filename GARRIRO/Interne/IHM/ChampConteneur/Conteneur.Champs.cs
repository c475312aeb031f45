using System.Collections.Generic;
using System.Windows.Controls;
using GARRIRO.Interne.IHM.IHMCore;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    // Second halves of the container classes: the members their first halves and the derived
    // fields use.

    public abstract partial class UIConteneur
    {
        // Panel qui porte les contrôles des fils
        protected Panel m_Conteneur;

        /// <summary>
        /// Set by the derived control in its constructor (UIItemZR), before vInitApresCreation.
        /// </summary>
        public UIPropManagerBase UIPropManagerConteneur { get; protected set; }
    }

    public partial class UIConteneur_Grid
    {
        Grid m_ConteneurGrid;
    }

    public abstract partial class UIPropManager_Conteneur
    {
        UIConteneur m_UIConteneur;
    }

    public abstract partial class WDConteneur
    {
        // Fils du conteneur par nom logique
        Dictionary<string, WDChamp> m_DicoChamps;

        IUIControlConteneur UIControlConteneur { get; set; }
    }
}
