using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/General"; its view model is the locator's General.
    /// </summary>
    public partial class GeneralPage : PcPage
    {
        public GeneralPage()
        {
            InitializeComponent();
        }
    }
}
