using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Pages
{
    /// <summary>
    /// The page the mode configurations name "/Permissions"; its view model is the locator's Permissions.
    /// </summary>
    public partial class PermissionsPage : PcPage
    {
        public PermissionsPage()
        {
            InitializeComponent();
        }
    }
}
