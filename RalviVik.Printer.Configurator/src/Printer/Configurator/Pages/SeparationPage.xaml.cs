using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Separation"; its view model is the locator's Separation.
    /// </summary>
    public partial class SeparationPage : PcPage
    {
        public SeparationPage()
        {
            InitializeComponent();
        }
    }
}
