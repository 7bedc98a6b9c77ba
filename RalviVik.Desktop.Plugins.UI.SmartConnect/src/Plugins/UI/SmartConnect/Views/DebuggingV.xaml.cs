/*
 * Code-behind for the debugging view; the constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.Views
{
    public partial class DebuggingV : UserControl
    {
        public DebuggingV()
        {
            InitializeComponent();
        }
    }
}
