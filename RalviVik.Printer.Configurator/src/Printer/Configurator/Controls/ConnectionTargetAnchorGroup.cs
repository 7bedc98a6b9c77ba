/*
 * An anchor group with its own style key whose factory creates ConnectionTargetAnchor instances.
 */
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ConnectionTargetAnchorGroup : AnchorGroup
    {
        #region Constructors
        public ConnectionTargetAnchorGroup()
        {
            DefaultStyleKey = typeof(ConnectionTargetAnchorGroup);
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// The anchor is built with the parameterless constructor, so this group is not passed to
        /// it as ParentGroup.
        /// </summary>
        public override Anchor CreateAnchor()
        {
            return new ConnectionTargetAnchor();
        }
        #endregion
    }
}
