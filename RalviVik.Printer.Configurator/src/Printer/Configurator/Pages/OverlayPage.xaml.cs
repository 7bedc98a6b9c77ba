using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Overlay"; its view model is the locator's Overlay.
    /// </summary>
    public partial class OverlayPage : PcPage
    {
        public OverlayPage()
        {
            InitializeComponent();
        }
    }
}
