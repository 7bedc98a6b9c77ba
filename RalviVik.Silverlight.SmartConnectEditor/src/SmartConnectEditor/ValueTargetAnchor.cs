/*
 * Anchor for value targets that only sets its own default style key; the group constructor also
 * records the owning AnchorGroup.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using RalviVik.Silverlight.GraphicalEditing;

    public class ValueTargetAnchor : Anchor
    {
        public ValueTargetAnchor()
        {
            this.DefaultStyleKey = typeof(ValueTargetAnchor);
        }

        public ValueTargetAnchor(AnchorGroup parent)
            : this()
        {
            this.ParentGroup = parent;
        }
    }
}
