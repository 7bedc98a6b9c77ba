using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Identification"; its view model is the locator's Identification.
    /// </summary>
    public partial class IdentificationPage : PcPage
    {
        public IdentificationPage()
        {
            InitializeComponent();
        }
    }
}
