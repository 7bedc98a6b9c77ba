/*
 * Builds the ProcessingSettings for an acquired image. OCR culture and enhancement come from the
 * scan template, OCR and barcode flags come from the index template, and the default OCR settings
 * path sits next to the entry executable.
 */
using System.IO;
using System.Reflection;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
	public class ProcessingSettingsConverter : IProcessingSettingsConverter
	{
		public ProcessingSettings FromAcquisitionProperties(AcquiredImage image, Controls.ScanTemplateControl.ScanTemplateM scanTemplate, IndexTemplateM indexTemplate)
		{
			var result = new ProcessingSettings()
			{
				OcrCulture = scanTemplate.OcrCulture,
				DefaultOcrSettingPath = GetPathToNuanceDefaultSettingFile(),
				IsEnhancementEnabled = scanTemplate.IsEnhancementEnabled,
				IsBcrEnabled = indexTemplate.IsBarcodeRecognitionEnabled,
				IsOcrEnabled = indexTemplate.IsOcrEnabled
			};
			return result;
		}

		private static string GetPathToNuanceDefaultSettingFile()
		{
			// The path is resolved from the entry assembly's folder, not the working directory. An
			// executable in folder X yields X\NuanceDefault.settings, and whether that file exists
			// is not checked.
			string exeLocation = Assembly.GetEntryAssembly().Location;
			string baseDir = Path.GetDirectoryName(exeLocation);
			string pathToDefaultSettings = Path.Combine(baseDir, "NuanceDefault.settings");
			return pathToDefaultSettings;
		}
	}
}
