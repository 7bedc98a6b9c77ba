/*
 * An anchor with its own default style key. The group constructor chains to the parameterless one,
 * so the key is set before the parent group is stored.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ZoneAnchor : Anchor
    {
        #region Constructors

        public ZoneAnchor()
        {
            DefaultStyleKey = typeof(ZoneAnchor);
        }

        public ZoneAnchor(AnchorGroup parent)
            : this()
        {
            ParentGroup = parent;
        }

        #endregion
    }
}
