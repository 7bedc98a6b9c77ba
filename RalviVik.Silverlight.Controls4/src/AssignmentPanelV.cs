/*
 * Tab controls for the assignment screen. The source and target variants generate their own tab
 * item types as containers. A SearchPlaceHolder property holds any object for the control template
 * to show.
 */
using Telerik.Windows.Controls;
using System.Windows;


namespace RalviVik.Silverlight.Controls4
{

    public class AssignmentPanelV : RadTabControl
    {
        public AssignmentPanelV()
        {
            // The subclasses set no key of their own, so all three controls use the style keyed to
            // AssignmentPanelV.
            this.DefaultStyleKey = typeof(AssignmentPanelV);
        }

        /// <summary>
        /// Registered with no metadata, so the value defaults to null and there is no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty SearchPlaceHolderProperty =
         DependencyProperty.Register("SearchPlaceHolder", typeof(object), typeof(AssignmentPanelV), null);

        public object SearchPlaceHolder
        {
            get
            {
                return this.GetValue(SearchPlaceHolderProperty);
            }
            set
            {
                this.SetValue(SearchPlaceHolderProperty, value);
            }
        }




    }

    public class AssignmentSourcePanelV : AssignmentPanelV
    {
        public AssignmentSourcePanelV()
        {
        }

        /// <summary>
        /// Makes each tab an AssignmentSourceCategoryV; the target panel below does the same with
        /// AssignmentTargetCategoryV.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AssignmentSourceCategoryV();
        }
    }

    public class AssignmentTargetPanelV : AssignmentPanelV
    {
        public AssignmentTargetPanelV()
        {
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AssignmentTargetCategoryV();
        }
    }
}
