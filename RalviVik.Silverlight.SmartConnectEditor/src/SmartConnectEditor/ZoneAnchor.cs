/*
 * Anchor for zones that only sets its own default style key; the second constructor also records
 * the owning group in ParentGroup.
 */
namespace RalviVik.Silverlight.SmartConnectEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using RalviVik.Silverlight.GraphicalEditing;

    public class ZoneAnchor : Anchor
    {
        public ZoneAnchor()
        {
            this.DefaultStyleKey = typeof(ZoneAnchor);
        }

        public ZoneAnchor(AnchorGroup parent)
            : this()
        {
            this.ParentGroup = parent;
        }
    }
}
