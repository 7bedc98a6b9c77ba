/*
 * An AnchorGroup subclass with its own default style, whose anchors are ColumnZoneAnchor
 * instances.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ColumnZoneAnchorGroup : AnchorGroup
    {
        public ColumnZoneAnchorGroup()
        {
            DefaultStyleKey = typeof(ColumnZoneAnchorGroup);
        }

        /// <summary>
        /// Each new anchor is already tied to this group as its ParentGroup.
        /// </summary>
        public override Anchor CreateAnchor()
        {
            return new ColumnZoneAnchor(this);
        }

    }
}
