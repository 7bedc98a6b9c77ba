using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Processing"; its view model is the locator's Processing.
    /// </summary>
    public partial class ProcessingPage : PcPage
    {
        public ProcessingPage()
        {
            InitializeComponent();
        }
    }
}
