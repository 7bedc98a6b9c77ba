/*
 * Code-behind for a spinner user control: it only loads its XAML, and its static constructor does
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.SpinnerControl
{
    public partial class SpinnerControlV : UserControl
	{
        public SpinnerControlV()
        {
            this.InitializeComponent();
        }

        static SpinnerControlV()
        {
        }
    }
}
