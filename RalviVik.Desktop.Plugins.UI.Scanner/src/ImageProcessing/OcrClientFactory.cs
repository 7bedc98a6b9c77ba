using System.Configuration;

using RalviVik.OCR.Services;
using RalviVik.OCR.Services.OCRService;
using ClientFactory = RalviVik.OCR.Services.ClientFactory;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    /// <summary>
    /// A simple implementation of the factory for creating OCR service clients.
    /// </summary>
    class OcrClientFactory : IOcrClientFactory
    {
        private static string ocrServiceUrl;

        /// <summary>
        /// The address is read once per process from the "OcrServiceUrl" app setting; changing the
        /// config later needs a restart. Empty or missing falls back to the local default.
        /// </summary>
        static OcrClientFactory()
        {
            ocrServiceUrl = ConfigurationManager.AppSettings.Get("OcrServiceUrl");
            if (string.IsNullOrEmpty(ocrServiceUrl))
            {
                ocrServiceUrl = "http://127.0.0.1:8110/DwOCR/Service";
            }
        }

        /// <summary>
        /// Create a new OCR service client instance.
        /// </summary>
        /// <returns>
        /// A new OCR service client instance.
        /// </returns>
        public IService Create()
        {
            // Each call builds a new client; callers do not share one instance.
            return ClientFactory.Create(ocrServiceUrl);
        }
    }
}
