/*
 * Migrates a scanner plugin's saved settings XML from older layouts to the current
 * ApplicationSettings model, and moves the stored scanned documents out of the settings file into
 * a separate store. UpdateFromChangedSchema handles files in the oldest layout, which has no
 * Version element. It hand-parses the root values, scan templates and device data into a fresh
 * ApplicationSettings, round-trips that object through DataContractSerializer and returns it.
 * UpdateFromChangedProperty instead patches an already loaded ApplicationSettings, setting
 * per-template flags according to the file's Version value. Each migration path ends by writing
 * the old Documents element to ScannedDocumentsSerializer.StorageFilePath under a static lock.
 */
using DocumentPreviewControl = RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using ScanTemplateControl = RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Recognition.Languages;
using RalviVik.Settings.Interop;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class SettingsUpdater
    {
        /// <summary>
        /// Shared by all instances, so two updaters never write the documents store file at the
        /// same time.
        /// </summary>
        static object writeLock = new object();
        /// <summary>
        /// Holds the per-template values that UpdateFromChangedProperty reads from an
        /// Anteater-version file and copies onto the loaded template with the same Id.
        /// </summary>
        private class Extracted_Anteater_Settings
        {
            public Guid Id { get; set; }
            public bool IsDeskewSelected { get; set; }
            public int OcrLanguageId { get; set; }
        }

        RalviVik.Desktop.Logging.ILogger logger = Logger.GetLogger(typeof(SettingsUpdater));

        /// <summary>
        /// Returns migrated settings only for a file with no Version element. The result is null
        /// for Version 002 to 005, for any other Version value, and for any exception while loading
        /// or parsing.
        /// </summary>
        public ApplicationSettings UpdateFromChangedSchema(string path)
        {
            ApplicationSettings settings = null;
            try
            {
                XDocument doc = XDocument.Load(path);
                // Children of the document root; every lookup below searches only this level, and
                // matches by local name so namespaces are ignored.
                var rootElements = doc.Elements().Elements();
                var version = rootElements.FirstOrDefault(x => x.Name.LocalName == "Version");
                // A missing Version element marks the oldest layout, the only one actually
                // converted here.
                if (version == null)
                {
                    settings = UpdateSP2ToCurrent(rootElements);
                    return settings;
                }

                if (version.Value == "002")
                {
                    return null;
                }

                if (version.Value == "003")
                {
                    return null;
                }

                if (version.Value == "004")
                {
                    return null;
                }

                if (version.Value == "005")
                {
                    return null;
                }
            }
            catch
            {
                // Any failure is swallowed and reported as a null result, for example a missing
                // element or an unparsable Guid, boolean or enum value.
                settings = null;
            }

            return settings;

        }

        /// <summary>
        /// Builds current settings in stages. It hand-parses the old XML into a fresh object,
        /// serializes that object to get XML in the current shape, moves the old Documents element
        /// into the separate store, and then deserializes the new XML back.
        /// </summary>
        private ApplicationSettings UpdateSP2ToCurrent(IEnumerable<XElement> rootElements)
        {
            ApplicationSettings tempSettings = new ApplicationSettings();
            ParseSettingsRoot(tempSettings, rootElements);
            XDocument newDoc = SerializeApplicationSettings(tempSettings);
            ReplaceUnchangedParts(newDoc, rootElements);
            var documents = rootElements.FirstOrDefault(x => x.Name.LocalName == "Documents");
            // Failures inside this call are logged there and do not stop the migration.
            SplitDocumentsFromAplicationSettings(documents);
            var settings = DeserializeApplicationSettings(newDoc);
            return settings;

        }

        private void ReplaceUnchangedParts(XDocument target, IEnumerable<XElement> sourceRootElements)
        {
            var targetRootElements = target.Elements();
        }

        /// <summary>
        /// Each FirstOrDefault(...).Value throws NullReferenceException when the element is absent,
        /// and Parse throws on malformed text; UpdateFromChangedSchema turns both into a null
        /// result.
        /// </summary>
        private void ParseSettingsRoot(ApplicationSettings tempSettings, IEnumerable<XElement> rootElements)
        {
            var autoUploadEnabled = rootElements.FirstOrDefault(x => x.Name.LocalName == "AutoUploadEnabled").Value;
            tempSettings.AutoUploadEnabled = Boolean.Parse(autoUploadEnabled);

            var lastUsedIndexTemplateId = rootElements.FirstOrDefault(x => x.Name.LocalName == "LastUsedIndexTemplateID").Value;
            tempSettings.LastUsedIndexTemplateID = Guid.Parse(lastUsedIndexTemplateId);

            var lastUsedScanTemplateId = rootElements.FirstOrDefault(x => x.Name.LocalName == "LastUsedScanTemplateID").Value;
            tempSettings.LastUsedScanTemplateID = Guid.Parse(lastUsedScanTemplateId);

            // A missing ScanTemplates element makes ParseScanTemplates throw on its first line.
            var templates = rootElements.FirstOrDefault(x => x.Name.LocalName == "ScanTemplates");
            ParseScanTemplates(tempSettings, templates);
        }

        /// <summary>
        /// Every child element becomes one template, in document order; an empty ScanTemplates
        /// element yields an empty list rather than null.
        /// </summary>
        private void ParseScanTemplates(ApplicationSettings tempSettings, XElement element)
        {
            var templateElements = element.Elements();
            List<ScanTemplateControl.ScanTemplateM> templateList = new List<ScanTemplateControl.ScanTemplateM>();
            foreach (var templateElement in templateElements)
            {
                var template = ParseScanTemplate(templateElement);
                templateList.Add(template);
            }

            tempSettings.ScanTemplates = templateList;
        }

        /// <summary>
        /// GetValueAsString returns null for an absent field, and Guid.Parse, Int32.Parse or
        /// Enum.Parse then throw, so every field read here is effectively required. Enum values
        /// must be a member name, matched case-sensitively, or a number.
        /// </summary>
        private ScanTemplateControl.ScanTemplateM ParseScanTemplate(XElement template)
        {
            string id = GetValueAsString(template, "ID");
            Guid guid = Guid.Parse(id);
            var scanTemplate = new ScanTemplateControl.ScanTemplateM(guid);

            scanTemplate.Name = GetValueAsString(template, "Name");
            var autoUploadDelay = GetValueAsString(template, "AutoUploadDelay");
            scanTemplate.AutoUploadDelay = Int32.Parse(autoUploadDelay);

            var brightnessValue = GetValueAsString(template, "Brightness");
            var brightness = (Brightness)Enum.Parse(typeof(Brightness), brightnessValue);
            scanTemplate.Brightness = brightness;

            var chromaticityValue = GetValueAsString(template, "Chromaticity");
            var chromaticity = (Chromaticity)Enum.Parse(typeof(Chromaticity), chromaticityValue);
            scanTemplate.Chromaticity = chromaticity;

            var contrastValue = GetValueAsString(template, "Contrast");
            var contrast = (Contrast)Enum.Parse(typeof(Contrast), contrastValue);
            scanTemplate.Contrast = contrast;

            var modeValue = GetValueAsString(template, "Mode");
            var mode = (Mode)Enum.Parse(typeof(Mode), modeValue);
            scanTemplate.Mode = mode;

            var ocrLanguageId = GetValueAsString(template, "OcrLanguageId");
            // The old file stores a numeric language id; the provider, created with the plugin's
            // resource culture, turns it into the culture the template now holds.
            var provider = new OcrLanguageProvider(RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.Culture);
            scanTemplate.OcrCulture = provider.GetCultureFromId(Int32.Parse(ocrLanguageId));

            var orientationValue = GetValueAsString(template, "Orientation");
            var orientation = (Orientation)Enum.Parse(typeof(Orientation), orientationValue);
            scanTemplate.Orientation = orientation;

            var resolutionValue = GetValueAsString(template, "Resolution");
            var resolution = (Resolution)Enum.Parse(typeof(Resolution), resolutionValue);
            scanTemplate.Resolution = resolution;

            var sourceValue = GetValueAsString(template, "Source");
            var source = (Source)Enum.Parse(typeof(Source), sourceValue);
            scanTemplate.Source = source;

            // PaperFormat sits one level deeper, under ImageSize; a missing ImageSize makes
            // GetValueAsString throw on the null element.
            var imageSize = template.Elements().FirstOrDefault(x => x.Name.LocalName == "ImageSize");
            var paperFormatValue = GetValueAsString(imageSize, "PaperFormat");
            var paperFormat = (PaperFormat)Enum.Parse(typeof(PaperFormat), paperFormatValue);
            scanTemplate.PaperFormat = paperFormat;

            var deviceInformationElement = template.Elements().FirstOrDefault(x => x.Name.LocalName == "DeviceInformation");
            scanTemplate.DeviceInformation = ParseDeviceInformation(deviceInformationElement);

            var deviceCapabilitesElement = template.Elements().FirstOrDefault(x => x.Name.LocalName == "DeviceCapabilities");
            // DeviceInformation is parsed first because the capabilities depend on its device
            // type.
            scanTemplate.DeviceCapabilities = ParseDeviceCapabilities(deviceCapabilitesElement, scanTemplate.DeviceInformation);

            return scanTemplate;
        }

        /// <summary>
        /// Rebuilds a capabilities object from boolean flags and from two text values listing
        /// supported formats and resolutions. The order within each list follows the checks below,
        /// not the order in the file.
        /// </summary>
        private DeviceCapabilities ParseDeviceCapabilities(XElement element, DeviceInformation deviceInformation)
        {
            // Set sources
            var hasFeeder = bool.Parse(GetValueAsString(element, "HasFeeder"));
            var hasFlatbed = bool.Parse(GetValueAsString(element, "HasFlatbed"));

            List<Source> sources = new List<Source>();
            if (hasFeeder) sources.Add(Source.FEEDER);
            if (hasFlatbed) sources.Add(Source.GLASS);

            // Set chromaticities
            var canBlackWhite = Boolean.Parse(GetValueAsString(element, "CanBlackWhite"));
            var canGrayscale = Boolean.Parse(GetValueAsString(element, "CanGrayScale"));
            var canColor = Boolean.Parse(GetValueAsString(element, "CanColor"));

            List<Chromaticity> chromaticities = new List<Chromaticity>();
            if (canBlackWhite) chromaticities.Add(Chromaticity.BLACKWHITE);
            if (canGrayscale) chromaticities.Add(Chromaticity.GRAYSCALE);
            if (canColor) chromaticities.Add(Chromaticity.COLOR);

            // Set modes
            var canDuplex = Boolean.Parse(GetValueAsString(element, "CanDuplex"));

            List<Mode> modes = new List<Mode>();
            modes.Add(Mode.MODE_SIMPLEX);   // simplex is allways supported
            modes.Add(Mode.MODE_BOOKLET);   // booklet is always supported
            if (canDuplex)
                modes.Add(Mode.MODE_DUPLEX);    // add duplex if supported

            // Set paperFormats
            var supportedSizeElement = element.Elements().FirstOrDefault(x => x.Name.LocalName == "SupportedSize");
            // A missing SupportedSize element makes GetValueAsString throw, and a missing Formats
            // value leaves formats null, so the first Contains throws.
            var formats = GetValueAsString(supportedSizeElement, "Formats");
            List<PaperFormat> paperFormats = new List<PaperFormat>();
            if (formats.Contains(PaperFormat.FORMAT_A4.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_A4);
            if (formats.Contains(PaperFormat.FORMAT_A4_2.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_A4_2);
            if (formats.Contains(PaperFormat.FORMAT_A4_3.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_A4_3);
            if (formats.Contains(PaperFormat.FORMAT_LETTER.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_LETTER);
            if (formats.Contains(PaperFormat.FORMAT_LETTER_2.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_LETTER_2);
            if (formats.Contains(PaperFormat.FORMAT_LETTER_3.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_LETTER_3);
            if (formats.Contains(PaperFormat.FORMAT_AUTO.ToString()))
                paperFormats.Add(PaperFormat.FORMAT_AUTO);

            // Set resolutions
            var resolutionsString = GetValueAsString(element, "Resolutions");
            List<Resolution> resolutions = new List<Resolution>();
            if (resolutionsString.Contains(Resolution.RESOLUTION_150.ToString()))
                resolutions.Add(Resolution.RESOLUTION_150);
            if (resolutionsString.Contains(Resolution.RESOLUTION_200.ToString()))
                resolutions.Add(Resolution.RESOLUTION_200);
            if (resolutionsString.Contains(Resolution.RESOLUTION_250.ToString()))
                resolutions.Add(Resolution.RESOLUTION_250);
            if (resolutionsString.Contains(Resolution.RESOLUTION_300.ToString()))
                resolutions.Add(Resolution.RESOLUTION_300);
            if (resolutionsString.Contains(Resolution.RESOLUTION_400.ToString()))
                resolutions.Add(Resolution.RESOLUTION_400);
            if (resolutionsString.Contains(Resolution.RESOLUTION_600.ToString()))
                resolutions.Add(Resolution.RESOLUTION_600);

            // We set native user interface property just in case we have an NAPS device.
            var nativeUserInterface = false;
            if (deviceInformation.DeviceType == DeviceType.NAPS2DEVICE)
                nativeUserInterface = true;

            // The custom size argument is passed as null; the last argument carries the NAPS2
            // native-interface flag.
            var out_capabilities = new CaptureService.Contract.DeviceCapabilities(sources.ToArray(), modes.ToArray(), chromaticities.ToArray(), paperFormats.ToArray(), null, resolutions.ToArray(), nativeUserInterface);

            return out_capabilities;

        }

        /// <summary>
        /// Builds the contract DeviceInformation from five child values; ComposedID must be an
        /// integer and DeviceType a DeviceType member name.
        /// </summary>
        private DeviceInformation ParseDeviceInformation(XElement element)
        {
            var composedIdString = GetValueAsString(element, "ComposedID");
            var composedId = Int32.Parse(composedIdString);

            var deviceTypeString = GetValueAsString(element, "DeviceType");
            var deviceType = (DeviceType)Enum.Parse(typeof(DeviceType), deviceTypeString);

            var displayName = GetValueAsString(element, "DisplayName");
            var id = GetValueAsString(element, "ID");
            var name = GetValueAsString(element, "Name");

            var returnValue = new CaptureService.Contract.DeviceInformation(id, composedId, 0, name, displayName, deviceType);
            return returnValue;
        }

        /// <summary>
        /// Looks only at direct children and returns the first match's text, or null when there is
        /// none; it throws if template itself is null.
        /// </summary>
        private static string GetValueAsString(XElement template, string name)
        {
            string result = null;
            var descendant = template.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            if (descendant != null)
            {
                result = descendant.Value;
            }
            return result;
        }

        /// <summary>
        /// Writes the object with DataContractSerializer into memory and reloads it as an
        /// XDocument, giving XML in the layout the current type serializes to.
        /// </summary>
        private XDocument SerializeApplicationSettings(ApplicationSettings settings)
        {
            XDocument tempDoc;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(ApplicationSettings));
                serializer.WriteObject(memoryStream, settings);
                // Rewind after writing; otherwise XDocument.Load would start at the end of the
                // stream and find no content.
                memoryStream.Position = 0;
                tempDoc = XDocument.Load(memoryStream);
            }
            return tempDoc;
        }

        private ApplicationSettings DeserializeApplicationSettings(XDocument settingsXml)
        {
            ApplicationSettings settings = null;
            var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(ApplicationSettings));
            // The as cast yields null instead of throwing if the root maps to another type.
            settings = serializer.ReadObject(settingsXml.CreateReader()) as ApplicationSettings;
            return settings;
        }



        // Updates from RalviVik 6.9 to future versions
        public void UpdateFromChangedProperty(ApplicationSettings settings, string path)
        {
            // Each version check is independent, so a file gets only the steps of its own Version
            // branch, and a value matching none changes nothing. Nothing is caught here, so a
            // missing Version element or an unreadable file propagates to the caller.
            XDocument doc = XDocument.Load(path);
            var rootElements = doc.Elements().Elements();
            var documents = rootElements.FirstOrDefault(x => x.Name.LocalName == "Documents");
            var version = rootElements.FirstOrDefault(x => x.Name.LocalName == "Version");

            if (version.Value == VersionStrings.VersionAnteater)
            {
                var scanTemplates = rootElements.FirstOrDefault(x => x.Name.LocalName == "ScanTemplates");
                // Deskew and the numeric OCR language are read per template from the XML and
                // matched to the loaded templates by ID.
                var extractedSettings = ExtractAnteaterSettings(scanTemplates);
                foreach (var scanTemplate in settings.ScanTemplates)
                {
                    // Templates without a match keep their loaded enhancement and OCR settings but
                    // still get the defaults set below.
                    var ex = extractedSettings.FirstOrDefault(x => x.Id == scanTemplate.ID);
                    if (ex != null)
                    {
                        scanTemplate.IsEnhancementEnabled = ex.IsDeskewSelected;
                        var provider = new OcrLanguageProvider(RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.Culture);
                        scanTemplate.OcrCulture = provider.GetCultureFromId(ex.OcrLanguageId);
                    }
                    scanTemplate.IsDiscardBlankPagesEnabled = false;
                    // For NAPS2 devices the capabilities are rebuilt with all existing values and
                    // the native user interface capability set to true.
                    // IsNativeUserInterfaceEnabled is still set to false below for every template.
                    if (scanTemplate.DeviceInformation.DeviceType == DeviceType.NAPS2DEVICE)
                    {
                        scanTemplate.DeviceCapabilities = new CaptureService.Contract.DeviceCapabilities(scanTemplate.DeviceCapabilities.Sources, scanTemplate.DeviceCapabilities.Modes,
                            scanTemplate.DeviceCapabilities.Chromaticities, scanTemplate.DeviceCapabilities.PaperFormats, scanTemplate.DeviceCapabilities.CustomSize, scanTemplate.DeviceCapabilities.Resolutions, true);
                    }
                    scanTemplate.IsNativeUserInterfaceEnabled = false;
                    scanTemplate.IsAutoSplitEnabled = false;
                    scanTemplate.IsShowPreviewEnabled = false;
                }

                SplitDocumentsFromAplicationSettings(documents);
            }

            // Barracuda files need only the auto-split and preview defaults, Cheetah only the
            // preview default, and DolphinEagleFox only the documents split.
            if (version.Value == VersionStrings.VersionBarracuda)
            {
                foreach (var scanTemplate in settings.ScanTemplates)
                {
                    scanTemplate.IsAutoSplitEnabled = false;
                    scanTemplate.IsShowPreviewEnabled = false;
                }
                SplitDocumentsFromAplicationSettings(documents);
            }

            if (version.Value == VersionStrings.VersionCheetah)
            {
                foreach (var scanTemplate in settings.ScanTemplates)
                {
                    scanTemplate.IsShowPreviewEnabled = false;
                }
                SplitDocumentsFromAplicationSettings(documents);
            }

            if (version.Value == VersionStrings.VersionDolphinEagleFox)
            {
                SplitDocumentsFromAplicationSettings(documents);
            }
        }

        /// <summary>
        /// Reads each child of the old Documents element as one DocumentM and writes them all,
        /// tagged with the Gecko version, to the documents store file. FileMode.Create replaces any
        /// earlier content. A null documents element, or any read or write error, is only logged.
        /// </summary>
        private void SplitDocumentsFromAplicationSettings(XElement documents)
        {
            ScannedDocuments scannedDocuments = new ScannedDocuments();
            scannedDocuments.Version = VersionStrings.VersionGecko;
            try
            {
                // The static lock makes concurrent updaters write one whole file each, one after
                // the other.
                lock (writeLock)
                {
                    List<DocumentPreviewControl.DocumentM> docs = new List<DocumentPreviewControl.DocumentM>();
                    var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(DocumentPreviewControl.DocumentM));
                    // Each child must deserialize as DocumentM; one bad child aborts the whole
                    // write before the file is opened.
                    foreach (var child in documents.Elements())
                    {
                        using (var reader = child.CreateReader())
                        {
                            DocumentPreviewControl.DocumentM doc = (DocumentPreviewControl.DocumentM)serializer.ReadObject(reader);
                            docs.Add(doc);
                        }
                    }
                    scannedDocuments.Documents = docs;

                    var StorageFilePath = ScannedDocumentsSerializer.StorageFilePath;

                    // The directory is created first so that opening the FileStream does not fail
                    // on a missing folder.
                    if (!Directory.Exists(Path.GetDirectoryName(StorageFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(StorageFilePath));
                    }

                    using (FileStream file = new FileStream(StorageFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        var serializer2 = new System.Runtime.Serialization.DataContractSerializer(typeof(ScannedDocuments));
                        serializer2.WriteObject(file, scannedDocuments);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not save settings to filesystem.", ex);
            }
        }

        /// <summary>
        /// The Select is lazy, so parsing runs each time the caller's FirstOrDefault enumerates it.
        /// A malformed ID, IsDeskewSelected or OcrLanguageId therefore throws there, inside
        /// UpdateFromChangedProperty.
        /// </summary>
        private static IEnumerable<Extracted_Anteater_Settings> ExtractAnteaterSettings(XElement scanTemplates)
        {
            var returnValues = scanTemplates.Elements().Select(template => new Extracted_Anteater_Settings()
                {
                    Id = Guid.Parse(template.Elements().FirstOrDefault(x => x.Name.LocalName == "ID").Value),
                    IsDeskewSelected = Boolean.Parse(template.Elements().FirstOrDefault(x => x.Name.LocalName == "IsDeskewSelected").Value),
                    OcrLanguageId = Int32.Parse(template.Elements().FirstOrDefault(x => x.Name.LocalName == "OcrLanguageId").Value)
                });
            return returnValues;
        }


    }
}
