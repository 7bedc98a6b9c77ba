/*
 * A function tool button with no behaviour beyond its base.
 */
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class PanToolButton : FunctionToolButton
    {
        public PanToolButton()
            : base()
        {
        }
    }
}
