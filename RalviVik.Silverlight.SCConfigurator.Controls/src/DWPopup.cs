/*
 * A ChildWindow subclass that sets DefaultStyleKey to its own type, so its default style is looked
 * up under DWPopup instead of ChildWindow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public class DWPopup : ChildWindow
    {
        public DWPopup()
        {
            this.DefaultStyleKey = typeof(DWPopup);
        }
    }
}
