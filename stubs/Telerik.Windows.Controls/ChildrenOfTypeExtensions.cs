// Stands in for the ChildrenOfType extension method of Telerik RadControls (Telerik.Windows.Controls),
// as the graph editor (008) calls it.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// All visual descendants of the element that are of type T, depth first.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            List<T> result = new List<T>();
            Collect(element, result);
            return result;
        }

        private static void Collect<T>(DependencyObject element, List<T> result) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T)
                {
                    result.Add((T)child);
                }
                Collect(child, result);
            }
        }
    }
}
