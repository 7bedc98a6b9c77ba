/*
 * Builds the per-page PageProperties for the PDF producer. It combines the scanned image's
 * front-page flag and ordinal with the OCR and enhancement options of the chosen scan template.
 * The OCR settings path always points to a fixed file next to the running executable.
 */
using System.IO;
using System.Reflection;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Scanner.PdfProducer;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    public class PagePropertyConverter : IPagePropertyConverter
    {
        public PageProperties FromAcquisitionProperties(AcquiredImage image, ScanTemplateM scanTemplate)
        {
            // Barcode recognition is switched on for every page regardless of the template. Only
            // the culture and the enhancement flag come from the template.
            var properties = new PageProperties
                                 {
                                     OcrCulture = scanTemplate.OcrCulture,
                                     PathToDefaultOcrSetting = GetPathToNuanceDefaultSettingFile(),
                                     IsEnhancementEnabled = scanTemplate.IsEnhancementEnabled,
                                     IsFrontPage = image.IsFrontPage,
                                     TotalOrdinal = image.TotalOrdinal,
                                     BarcodeRecognitionEnabled = true
                                 };
            return properties;
        }

        private static string GetPathToNuanceDefaultSettingFile()
        {
            // The location is resolved from the entry assembly, the process executable, not from
            // this plugin's assembly. For an executable in C:\App the result is
            // C:\App\NuanceDefault.settings.
            string entryAssemblyFullname = Assembly.GetEntryAssembly().Location;
            string directory = Path.GetDirectoryName(entryAssemblyFullname);
            string pathToDefaultOcrSetting = Path.Combine(directory,"NuanceDefault.settings");
            return pathToDefaultOcrSetting;
        }
    }
}
