using System.Windows.Controls;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    /// <summary>
    /// Conteneur dont les fils sont placés par leurs marges sur un Canvas
    /// </summary>
    public abstract class UIConteneur_Canvas : UIConteneur
    {
        public UIConteneur_Canvas() : base(new Canvas())
        {
        }
    }
}
