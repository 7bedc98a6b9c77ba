/*
 * Code-behind for the scan preview page view.
 */
using System.Windows.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public partial class ScanPreviewPageV : UserControl
    {
        public ScanPreviewPageV()
        {
            // Runs before InitializeComponent, so resources read during XAML loading use this
            // thread's culture.
            Properties.Resources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.InitializeComponent();
        }
    }
}
