/*
 * Recursively walks the visual tree below an element and appends to a caller-supplied list each
 * descendant whose type equals the given type or derives from it; the starting element itself is
 * never tested.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing {
    public static class ObjectUtilities {
        public static void GetChildsOfType(DependencyObject dobj, List<FrameworkElement> childList, Type type) {
            int childrenCount = VisualTreeHelper.GetChildrenCount(dobj);
            if (childrenCount > 0) {
                for (Int32 i = 0; i < childrenCount; i++) {
                    FrameworkElement child = (FrameworkElement)VisualTreeHelper.GetChild(dobj, i);

                    if (child.GetType().IsSubclassOf(type) || child.GetType().Equals(type)) {
                        childList.Add(child);
                    }

                    // Recursion also descends below matching children, so nested matches are added
                    // depth-first after their ancestors.
                    GetChildsOfType(child, childList, type);
                }
            }
        }
    }
}
