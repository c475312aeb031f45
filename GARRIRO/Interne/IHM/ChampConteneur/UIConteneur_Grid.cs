/*
 * Specialises UIConteneur with a Grid as its hosting panel and keeps that Grid typed for derived
 * classes.
 */
using System.Windows.Controls;
using GARRIRO.Interne.IHM.IHMCore;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    /// <summary>
    /// Conteneur avec gestion de dimensionnement
    /// </summary>
    public partial class UIConteneur_Grid : UIConteneur
    {
        public UIConteneur_Grid() : base(new Grid())
        {
            // The base constructor has just set Content to this Grid, so the cast yields it.
            m_ConteneurGrid = this.Content as Grid; 
        }

        protected Grid _ConteneurGrid
        {
            get
            {
                return m_ConteneurGrid;
            }
        }
    }
}
