/*
 * Anchor group for zones whose CreateAnchor returns a new ZoneAnchor, created without a parent
 * group, styled through its own default style key.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using RalviVik.Silverlight.GraphicalEditing;

    public class ZoneAnchorGroup : AnchorGroup
    {
        public ZoneAnchorGroup()
        {
            this.DefaultStyleKey = typeof(ZoneAnchorGroup);
        }

        public override Anchor CreateAnchor()
        {
            return new ZoneAnchor();
        }
    }
}
