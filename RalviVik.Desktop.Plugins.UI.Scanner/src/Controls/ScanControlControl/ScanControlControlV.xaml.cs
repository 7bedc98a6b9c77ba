/*
 * Code-behind for the scan control view. It only loads the component defined in markup.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanControlControl
{
    public partial class ScanControlControlV : UserControl
    {
        public ScanControlControlV()
        {
            InitializeComponent();
        }
    }
}
