/*
 * Code-behind for the plugin's main view; the constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Views
{
    public partial class PluginMainV : UserControl
    {
        public PluginMainV()
        {
            InitializeComponent();
        }
    }
}
