/*
 * A templated control with no logic of its own, whose look comes entirely from the default style
 * keyed to its type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ErrorIndicator : Control
    {
        public ErrorIndicator()
            : base()
        {
            DefaultStyleKey = typeof(ErrorIndicator);
        }
    }
}
