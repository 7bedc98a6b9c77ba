using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Start"; its view model is the locator's Start.
    /// </summary>
    public partial class StartPage : PcPage
    {
        public StartPage()
        {
            InitializeComponent();
        }
    }
}
