/*
 * Supplies a Telerik theme whose styles load from this assembly's Themes/Generic.xaml resource
 * dictionary.
 */
using System;
using Telerik.Windows.Controls;

namespace RalviVik.Silverlight.Themes.BlueSL4
{
    public class BlueTheme : Theme
    {
        public BlueTheme()
        {
            // The ";component" part makes this path resolve inside the named assembly's resources.
            Source = new Uri("/RalviVik.Silverlight.Themes.BlueSL4;component/Themes/Generic.xaml", UriKind.Relative);
        }
    }
}
