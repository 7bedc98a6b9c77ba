/*
 * Recognizes a single image through an OCR service client. Each call builds an
 * ImageContentRecognizer and, if a settings path is given, loads an OCR configuration from XML and
 * rewrites its language list from the requested culture. It then recognizes one region whose first
 * and last page are both 0. The OCR and barcode flags in ProcessingSettings switch text and
 * barcode recognition on or off for that region. A missing or unreadable configuration file does
 * not fail the call; it leaves the config null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using RalviVik.OCR.Services;
using RalviVik.OCR.Services.OCRService;
using RalviVik.Recognition;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing.Steps
{
	internal class Recognizer : IRecognizer
	{
		private static ILogger logger = Logger.GetLogger(typeof(Recognizer));
		private static XmlSerializer serializer = new XmlSerializer(typeof(OCRConfig));

		private readonly IOcrClientFactory ocrClientFactory;

		/// <summary>
		/// This parameterless constructor, used by RecognizerFactory, builds its own
		/// OcrClientFactory.
		/// </summary>
		public Recognizer() : this(new OcrClientFactory()) {}

		public Recognizer(IOcrClientFactory ocrClientFactory)
		{
			this.ocrClientFactory = ocrClientFactory;
		}

		public RalviVik.DocumentContentProcessing.DocumentContent Recognize(HashedFileInfo sourceImageFile, ProcessingSettings settings)
		{
			RalviVik.DocumentContentProcessing.DocumentContent documentContent = null;
			// A new OCR client and recognizer are made on every call, so nothing is shared between
			// recognitions.
			IService ocrClient = ocrClientFactory.Create();
			var recognizer = new Recognition.Recognizers.ImageContentRecognizer(ocrClient);
			recognizer.IgnorePageRecognitionFaults = false;
			OCRConfig ocrConfig = null;
			var isDefaultOcrSettingPathSet = !string.IsNullOrEmpty(settings.DefaultOcrSettingPath);
			if (isDefaultOcrSettingPathSet)
			{
				ocrConfig = GetDefaultOcrConfig(settings.DefaultOcrSettingPath);
				// This only runs when a path is set. If loading fails, ocrConfig is null, the
				// update returns without changing anything, and a null config is passed on.
				UpdateLanguageInOcrConfig(settings.OcrCulture, ocrConfig);
			}

			recognizer.OcrConfig = ocrConfig;
			recognizer.DocumentPath = sourceImageFile.File.FullName;
			recognizer.IsBarcodeRecognitionEnabled = settings.IsBcrEnabled;

			// When barcodes are enabled, BarcodesAsNeeded is false and AcceptedBarcodeTypes is
			// null. When they are disabled, BarcodesAsNeeded is true and the type list is empty.
			// TextShotDisabled is likewise the inverse of the OCR flag.
			documentContent = recognizer.Recognize(new DocumentRegion[]
			{
				new DocumentRegion
				{
					FirstPage = 0,
					LastPage = 0,
					TextShotDisabled = !settings.IsOcrEnabled,
					BarcodesAsNeeded = !settings.IsBcrEnabled,
					AcceptedBarcodeTypes = settings.IsBcrEnabled ? null : new string[] {}
				}
			});
			return documentContent;
		}

		private OCRConfig GetDefaultOcrConfig(string pathToDefaultSettings)
		{
			try
			{
				// DTD processing is prohibited and no resolver is set, so a file containing a DTD
				// fails to load and ends up in the catch below.
				using (var ocrConfigFileStream = File.OpenRead(pathToDefaultSettings))
				using (var ocrConfigReader = XmlReader.Create(ocrConfigFileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					return serializer.Deserialize(ocrConfigReader) as OCRConfig;
				}
			}
			catch (Exception e)
			{
				// Failures such as a missing file or invalid XML are only logged as a warning, and
				// null is returned. A result of another type also yields null through the as cast.
				logger.Warning("Unbale to deserialize default OCR settings from file '{0}'.", pathToDefaultSettings, e);
			}
			return null;
		}

		private void UpdateLanguageInOcrConfig(string ocrCulture, OCRConfig config)
		{
			if (config == null)
			{
				return;
			}
			const string zhDashCulturePrefix = "zh-";
			const int FallbackId = -2;
			var ocrLanguageProvider = new Recognition.Languages.OcrLanguageProvider(CultureInfo.CurrentCulture);
			int ocrLanguageId = FallbackId;
			// A six-character Chinese culture is split: "zh-CHS" passes "zh" and "CHS"
			// (Substring(3, 3)). Any other culture, for example "de-DE", is passed whole with an
			// empty second argument.
			if (ocrCulture.StartsWith("zh") && ocrCulture.Length == 6)
			{
				ocrLanguageId = ocrLanguageProvider.GetLanguageIdForCulture("zh", ocrCulture.Substring(zhDashCulturePrefix.Length, 3));
			}
			else
			{
				ocrLanguageId = ocrLanguageProvider.GetLanguageIdForCulture(ocrCulture, "");
			}


			// The loaded language list is discarded and replaced by the single requested language.
			config.Body.GeneralSettings.Languages.Clear();
			config.Body.GeneralSettings.Languages.Add(new Language { languageID = ocrLanguageId });
			// If that id counts as automatic, a second language derived from the current culture
			// is appended, leaving two entries.
			var isAuto = ocrLanguageProvider.IsAuto(ocrLanguageId);
			if (isAuto)
			{
				var languageIdForCurrentUICulture =
					ocrLanguageProvider.GetLanguageIdForCultureWithNonAutoFallback(CultureInfo.CurrentCulture);
				config.Body.GeneralSettings.Languages.Add(new Language { languageID = languageIdForCurrentUICulture });
			}
		}
	}
}
