/*
 * Extension helper that walks the visual tree depth first and collects every descendant whose type
 * is the given type or one of its subclasses.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public static class ObjectUtilities
    {
        /// <summary>
        /// Results are appended to the caller's list, which is never cleared. A parent is added
        /// before its own descendants, and dobj itself is not checked.
        /// </summary>
        public static void GetChildsOfType(this DependencyObject dobj, List<FrameworkElement> childList, Type type)
        {
            int count = VisualTreeHelper.GetChildrenCount(dobj);            

            if (count > 0)
            {
                for (int childIndex = 0; childIndex < count; childIndex++)
                {
                    FrameworkElement frameworkElement = (FrameworkElement)VisualTreeHelper.GetChild(dobj, childIndex);
                    if (frameworkElement.GetType().IsSubclassOf(type) || frameworkElement.GetType().Equals(type))
                    {
                        childList.Add(frameworkElement);
                    }
                    GetChildsOfType(frameworkElement, childList, type);
                }
            }
        }
    }
}
