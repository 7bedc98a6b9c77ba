/*
 * Declares a WPF user control whose constructor builds its content from the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace RalviVik.Printer.Configurator.Controls.PropertyPanel
{
    public partial class AnchorProperties : UserControl
    {
        public AnchorProperties()
        {
            // Named elements declared in the markup are only available after this call.
            InitializeComponent();
        }
    }
}
