/*
 * Anchor group for value targets whose CreateAnchor returns a new ValueTargetAnchor, created
 * without a parent group, and whose template is found through its own default style key.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using RalviVik.Silverlight.GraphicalEditing;

    public class ValueTargetAnchorGroup : AnchorGroup
    {
        public ValueTargetAnchorGroup()
        {
            this.DefaultStyleKey = typeof(ValueTargetAnchorGroup);
        }

        public override Anchor CreateAnchor()
        {
            return new ValueTargetAnchor();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();


            int num = this.AnchorContainerPart.Children.Count;
        }

    }
}
