/*
 * Collects, depth first, every visual descendant of dobj whose type is the given type or derives
 * from it, appending each to the caller's list with every parent ahead of its children; dobj
 * itself is not tested. A child that is not a FrameworkElement throws InvalidCastException at the
 * cast.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace RalviVik.Silverlight.Controls4
{
    public static class ObjectUtilities
    {
        public static void GetChildsOfType(DependencyObject dobj, List<FrameworkElement> childList, Type type)
        {
            int count = VisualTreeHelper.GetChildrenCount(dobj);

            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    FrameworkElement feChild = (FrameworkElement)VisualTreeHelper.GetChild(dobj, i);

                    //if is subclass also
                    if (feChild.GetType().IsSubclassOf(type) || feChild.GetType().Equals(type))
                    {
                        childList.Add(feChild);
                    }

                    GetChildsOfType(feChild, childList, type);
                }
            }
        }
    }
}
