using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Indexing"; its view model is the locator's Indexing.
    /// </summary>
    public partial class IndexingPage : PcPage
    {
        public IndexingPage()
        {
            InitializeComponent();
        }
    }
}
