using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Import"; its view model is the locator's ImportVM.
    /// </summary>
    public partial class ImportPage : PcPage
    {
        public ImportPage()
        {
            InitializeComponent();
        }
    }
}
