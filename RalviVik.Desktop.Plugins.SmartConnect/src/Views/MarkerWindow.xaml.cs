/*
 * Code-behind for MarkerWindow that only loads its XAML-defined component.
 */
using System.Windows;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    public partial class MarkerWindow
    {
        public MarkerWindow()
        {
            InitializeComponent();
        }
    }
}
