/*
 * An Anchor subclass that uses its own default style and, when an anchor group creates it, records
 * that group as its parent.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
    public class ColumnZoneAnchor : Anchor
    {
       public ColumnZoneAnchor()
       {
         DefaultStyleKey = typeof(ColumnZoneAnchor);
       }

       public ColumnZoneAnchor(AnchorGroup parent)
        : this()
       {
           ParentGroup = parent;
       }
    }
}
