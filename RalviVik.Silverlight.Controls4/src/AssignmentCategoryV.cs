/*
 * Tab items used as containers by the assignment panels. The source variant adds nothing to the
 * base tab item. The target variant binds its IsEnabled to an IsEnabled property of its
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

using Telerik.Windows.Controls;

using System.Windows.Interactivity;
using System.Windows.Data;
using RalviVik.Silverlight.Localization;
using Telerik.Windows.Data;
using System.Windows.Threading;

namespace RalviVik.Silverlight.Controls4
{
    public class AssignmentCategoryV : RadTabItem
    {
        public AssignmentCategoryV()
        {

        }
    }

    public class AssignmentSourceCategoryV : AssignmentCategoryV
    {
        public AssignmentSourceCategoryV()
        {
        }
    }

    public class AssignmentTargetCategoryV : AssignmentCategoryV
    {

        public AssignmentTargetCategoryV()
        {
            // With no Source, this resolves against the tab's DataContext, so the data object
            // decides whether the target tab can be used.
            System.Windows.Data.Binding itemenaledBinding = new System.Windows.Data.Binding("IsEnabled");
            this.SetBinding(System.Windows.Controls.Control.IsEnabledProperty, itemenaledBinding);

        }
    }

}
