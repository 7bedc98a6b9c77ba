/*
 * Templated control that takes its default style from its own type key.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class WarningIndicator : Control
    {
        public WarningIndicator()
            : base()
        {
            DefaultStyleKey = typeof(WarningIndicator);
        }
    }
}
