/*
 * Save and load scan settings and scanned documents in the file system. The converter derives an
 * acquired image's processing settings from its scan profile and storage setting.
 */
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    public interface IScanSettingsSerializer
    {
        void SaveSettingsToFileSystem();
        void LoadSettingsFromFileSystem();
    }

    public interface IScannedDocumentsSerializer
    {
        void SaveSettingsToFileSystem();
        void LoadSettingsFromFileSystem();
    }

    public interface IProcessingSettingsConverter
    {
        ProcessingSettings FromAcquisitionProperties(AcquiredImage image, Controls.ScanTemplateControl.ScanTemplateM scanTemplate, IndexTemplateM indexTemplate);
    }
}
