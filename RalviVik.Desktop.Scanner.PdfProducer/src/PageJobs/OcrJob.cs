/*
 * Runs OCR for one page and stores the result as an XML file. It reads the service URL from app
 * settings, falling back to a local default. When page properties exist, it loads an OCR
 * configuration from an XML file and rewrites its language list. It then recognizes the page's
 * source image and serializes the content to a temp file whose path is stored on the page.
 * Failures are recorded in Page.OcrFault and logged rather than thrown.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    using System;
    using System.Configuration;
    using Desktop.Scanner.PdfProducer.Common;
    using RalviVik.DocumentContentProcessing;
    using Logging;
    using PagePreparation;
    using Recognition.Languages;
    using WAFServices.DataContracts.OCR;
    using System.IO;
    using System.Xml.Serialization;
    using RalviVik.OCR.Services;
    using RalviVik.Recognition.Recognizers;

    internal class OcrJob : BaseJob
    {
        private static ILogger logger = Logger.GetLogger(typeof(OcrJob));

        #region Constructors
        public OcrJob(IDocumentPage page)
            : base(page)
        {
        }
        #endregion
        
        #region Methods

        protected override void InternalExecute()
        {
            logger.Debug("Starting ocr job...");

            // The result is null when recognition failed with a non-timeout error;
            // SaveOcrXmlToFile still runs, so the page gets a temp-file path but no XML is written
            // to it.
            DocumentContent ocrResultXml = this.GetOcrXmlFromService();

            this.Page.OcrResultXml = this.SaveOcrXmlToFile(ocrResultXml);

            logger.Debug("... Finished ocr job.");
        }

        private DocumentContent GetOcrXmlFromService()
        {
            string ocrServiceUrl = ConfigurationManager.AppSettings.Get("OcrServiceUrl");
            if (string.IsNullOrEmpty(ocrServiceUrl))
            {
                ocrServiceUrl = "http://127.0.0.1:8110/DwOCR/Service";
            }

            DocumentContent resultContent = null;
            try
            {
                var ocrServicePipe = ClientFactory.Create(ocrServiceUrl);
                using (var recognizer = new ImageDocumentContentRecognizer(ocrServicePipe))
                {
                    // Barcode recognition is on only when properties exist and their flag is set.
                    recognizer.IsBarcodeRecognitionEnabled = this.Page.Properties != null && this.Page.Properties.BarcodeRecognitionEnabled;

                    // Without page properties the recognizer gets a null config; a config that
                    // failed to load also stays null, and UpdateLanguageInOcrConfig then returns
                    // at once.
                    OCRConfig defaultOcrConfig = null;
                    if (this.Page.Properties != null)
                    {
                        defaultOcrConfig = this.GetDefaultOcrConfig(this.Page.Properties.PathToDefaultOcrSetting);
                        this.UpdateLanguageInOcrConfig(this.Page.Properties.OcrCulture, defaultOcrConfig);
                    }

                    recognizer.OcrConfig = defaultOcrConfig;
                    recognizer.DocumentPath = this.Page.SourceImage.File.FullName;

                    resultContent = recognizer.Recognize();

                    this.Page.OcrFault = OcrFault.None;
                }
            }
            catch (TimeoutException)
            {
                logger.Warning(
                    "Could not retrieve OCR result from recognizer because of timeout. Using empty result as fallback. Source filename: " +
                    this.Page.SourceImage.File.Name);
                this.Page.OcrFault = OcrFault.None;
                resultContent = new DocumentContent();
            }
            catch (Exception e)
            {
                logger.Error("Could not retrieve OCR result from recognizer. Source filename: " + this.Page.SourceImage.File.Name, e);
                this.Page.OcrFault = OcrFault.UnknownFault;
            }

            return resultContent;
        }

        /// <summary>
        /// Deserializes an OCRConfig from the given XML file. A missing file, unreadable XML or bad
        /// path is logged as a warning and yields null.
        /// </summary>
        private OCRConfig GetDefaultOcrConfig(string pathToDefaultSettings)
        {
            OCRConfig defaultOcrConfig = null;
            try
            {
                using (var reader = File.OpenRead(pathToDefaultSettings))
                {
                    var serializerForWafServices = new XmlSerializer(typeof(OCRConfig));
                    defaultOcrConfig = serializerForWafServices.Deserialize(reader) as OCRConfig;
                }
            }
            catch (Exception exc)
            {
                logger.Warning("Could not create default OCR setting.", exc);
            }

            return defaultOcrConfig;
        }

        private void UpdateLanguageInOcrConfig(string ocrCulture, OCRConfig config)
        {
            if (config == null)
            {
                return;
            }

            var provider = new OcrLanguageProvider(System.Globalization.CultureInfo.CurrentCulture);
            int languageId = -2;

            // Six-character Chinese cultures are split into the base "zh" and a three-letter
            // variant; for example, "zh-CHT" gives Substring(3, 3) = "CHT". All other cultures,
            // including five-character ones such as "zh-CN", use the single-argument lookup.
            if (ocrCulture.StartsWith("zh") && ocrCulture.Length == 6) // Discern chinese variance
            {
                languageId = provider.GetLanguageIdForCulture("zh", ocrCulture.Substring(3, 3));
            }
            else
            {
                languageId = provider.GetLanguageIdForCulture(ocrCulture);
            }

            // Any languages in the loaded file are discarded, so the page's culture decides the
            // primary language.
            config.Body.GeneralSettings.Languages.Clear();
            var defaultLanguage = new Language
            {
                languageID = languageId
            };
            config.Body.GeneralSettings.Languages.Add(defaultLanguage);

            // When the culture maps to an automatic language, a second, non-automatic language
            // derived from the current culture is appended.
            if (provider.IsAuto(languageId))
            {
                int fallbackLanguageId = provider.GetLanguageIdForCultureWithNonAutoFallback(
                    System.Globalization.CultureInfo.CurrentCulture);
                var fallbackLanguage = new Language
                {
                    languageID = fallbackLanguageId
                };
                config.Body.GeneralSettings.Languages.Add(fallbackLanguage);
            }
        }

        /// <summary>
        /// Uses a temp path in the page's base directory with an "xml" extension. The path is
        /// returned even when the result was null or the write failed.
        /// </summary>
        private FileInfo SaveOcrXmlToFile(DocumentContent result)
        {
            FileInfo ocrResultXmlFileInfo = TmpFileNameProvider.GetTmpFile(this.Page.BaseDirectory, "xml");
            try
            {
                if (result != null)
                {
                    var serializerForOcrServices = new XmlSerializer(typeof(DocumentContent));

                    using (var writer = new FileStream(ocrResultXmlFileInfo.FullName, FileMode.OpenOrCreate))
                    {
                        serializerForOcrServices.Serialize(writer, result);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(
                    string.Format("Could not save OCR result to this tempfile: {0}.", ocrResultXmlFileInfo.FullName),
                    e);
                // A write failure overrides the OcrFault.None set after recognition.
                this.Page.OcrFault = OcrFault.UnknownFault;
            }

            return ocrResultXmlFileInfo;
        }
        #endregion
    }
}
