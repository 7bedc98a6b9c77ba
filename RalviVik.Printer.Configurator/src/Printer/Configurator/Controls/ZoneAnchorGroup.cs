/*
 * An anchor group with its own style key whose factory creates zone anchors.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ZoneAnchorGroup : AnchorGroup
    {
        #region Constructors

        public ZoneAnchorGroup()
        {
            DefaultStyleKey = typeof(ZoneAnchorGroup);
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Each new anchor is given this group as its ParentGroup through the anchor's constructor.
        /// </summary>
        public override Anchor CreateAnchor()
        {
            return new ZoneAnchor(this);
        }

        #endregion
    }
}
