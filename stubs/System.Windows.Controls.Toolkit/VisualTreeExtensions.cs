// Stands in for the VisualTreeExtensions of the Silverlight Toolkit (System.Windows.Controls.Primitives):
// GetVisualAncestors, as the graph editor (008) calls it.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls.Primitives
{
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The visual parents of the element, nearest first.
        /// </summary>
        public static IEnumerable<DependencyObject> GetVisualAncestors(this DependencyObject element)
        {
            List<DependencyObject> result = new List<DependencyObject>();
            DependencyObject parent = VisualTreeHelper.GetParent(element);
            while (parent != null)
            {
                result.Add(parent);
                parent = VisualTreeHelper.GetParent(parent);
            }
            return result;
        }
    }
}
