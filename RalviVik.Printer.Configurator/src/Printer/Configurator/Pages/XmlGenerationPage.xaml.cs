using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/XmlGeneration"; its view model is the locator's XmlGeneration.
    /// </summary>
    public partial class XmlGenerationPage : PcPage
    {
        public XmlGenerationPage()
        {
            InitializeComponent();
        }
    }
}
