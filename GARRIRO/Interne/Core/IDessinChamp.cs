using System.Windows.Media.Imaging;

namespace GARRIRO.Interne.Core
{
    /// <summary>
    /// Interface du champ graphique
    /// </summary>
    public interface IDessinChamp
    {
        /// <summary>La source du dessin</summary>
        BitmapSource Source { get; }

        /// <summary>La source est-elle valide ?</summary>
        bool bSourceValide();

        /// <summary>Le dessin fait-il partie du layout</summary>
        void OnUpdateLayout();
    }
}
