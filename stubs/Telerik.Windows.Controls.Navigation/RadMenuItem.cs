// Stand-in for Telerik.Windows.Controls.RadMenuItem: a WPF MenuItem whose Click hands the item itself
// as sender together with RadRoutedEventArgs.
using System.Windows.Controls;
using Telerik.Windows;

namespace Telerik.Windows.Controls
{
    public class RadMenuItem : MenuItem
    {
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            RadRoutedEventHandler handler = Click;
            if (handler != null)
                handler(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }
}
