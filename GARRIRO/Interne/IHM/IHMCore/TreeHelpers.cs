using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GARRIRO.Interne.IHM.IHMCore
{
    /// <summary>
    /// Helpers à l'arbre visuel
    /// </summary>
    static class TreeHelpers
    {
        /// <summary>
        /// Renvoie la liste des ancêtres visuels
        /// </summary>
        /// <param name="node">Le noeud de référence</param>
        public static IEnumerable<FrameworkElement> GetVisualAncestors(this FrameworkElement node)
        {
            // The walk starts at the parent, so the node itself is never returned. Parents are
            // read lazily as the sequence is enumerated.
            FrameworkElement parent = node.GetVisualParent();
            while (parent != null)
            {
                yield return parent;
                parent = parent.GetVisualParent();
            }
        }

        /// <summary>
        /// Renvoie le parent du noeud visuel
        /// </summary>
        /// <param name="node">Le noeud de référence</param>
        public static FrameworkElement GetVisualParent(this FrameworkElement node)
        {
            // A parent that is not a FrameworkElement gives null, which ends GetVisualAncestors
            // even if higher ancestors exist.
            return VisualTreeHelper.GetParent(node) as FrameworkElement;
        }
    }
}
