namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    using ScanTemplateControl = RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
    using RalviVik.Desktop.CaptureService.Contract;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls;

    using Page = RalviVik.Desktop.Scanner.PdfProducer.PageProperties;

    /// <summary>
    /// Converts a single page's properties with current batch settings to logical page properties.
    /// </summary>
    public interface IPagePropertyConverter
    {
        /// <summary>
        /// Page is the PdfProducer PageProperties alias; each acquired image yields one result,
        /// shaped by the template.
        /// </summary>
        Page FromAcquisitionProperties(AcquiredImage image, ScanTemplateControl.ScanTemplateM scanTemplate);
    }
}
