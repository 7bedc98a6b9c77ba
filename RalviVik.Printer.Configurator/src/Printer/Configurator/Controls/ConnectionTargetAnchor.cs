/*
 * An anchor with its own default style key. The group constructor chains to the parameterless one,
 * so the key is set before the parent group is recorded.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ConnectionTargetAnchor : Anchor
    {
        #region Constructors
        public ConnectionTargetAnchor()
        {
            DefaultStyleKey = typeof(ConnectionTargetAnchor);
        }

        public ConnectionTargetAnchor(AnchorGroup parent)
            : this()
        {
            ParentGroup = parent;
        }

        #endregion
    }
}
