/*
 * Button that opens its own context menu, anchored at itself, when the left button is released. It
 * leaves the left-button press unhandled so the press keeps routing to parent elements.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ExtendedListBoxControl
{
    public class ButtonExt : Button
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            e.Handled = false;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            
            if (this.ContextMenu != null)
            {
                this.ContextMenu.PlacementTarget = this;
                this.ContextMenu.IsOpen = true;
            }
        }
    }
}
