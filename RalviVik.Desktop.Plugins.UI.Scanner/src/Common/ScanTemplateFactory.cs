/*
 * Builds default scan templates for a capture device and updates existing templates from settings
 * the user chose. The async entry asks the capture service for the default device and its
 * capabilities, then hands both to the synchronous builder. That builder fills each setting
 * through a fixed chain of preference steps and ends with fixed defaults. Steps that find nothing
 * usable leave their setting unset, and they show a warning only when FrameworkFacade has been
 * assigned. Modifying a template first validates the whole property collection, which throws on
 * the first invalid entry, and only then copies values, so a rejected collection leaves the
 * template unchanged.
 */
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.CaptureService.Client;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.OCR.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public class ScanTemplateFactory : IScanTemplateFactory
    {
        // Static fields
        private static ILogger logger = Logger.GetLogger(typeof(IScanTemplateFactory));

        // Fields
        private readonly ICaptureServiceFacade captureServiceFacade;

        // Properties
        public IFrameworkFacade FrameworkFacade { get; set; }

        // Constructor
        public ScanTemplateFactory(ICaptureServiceFacade captureServiceFacade)
        {
            this.captureServiceFacade = captureServiceFacade;
        }

        // Methods
        public async Task<ScanTemplateM> CreateDefaultScanTemplate()
        {
            var deviceInformation = await captureServiceFacade.GetDefaultDeviceAsync();

            // When the service reports no default device, a warning is logged and null is
            // returned, so callers must handle a null template.
            if (deviceInformation == null)
            {
                logger.Warning("No default device found.");
                return null;
            }

            // Capabilities are read for the device just found, so the template's device
            // information and capabilities describe the same scanner.
            var deviceCapabilities = await captureServiceFacade.GetCapabilitiesAsync(deviceInformation);

            return CreateDefaultScanTemplate(deviceInformation, deviceCapabilities);
        }

        /// <summary>
        /// Precondition: deviceInformation and deviceCapabilities must be non-null, and so must the
        /// capabilities' Sources, Modes, Chromaticities, PaperFormats and Resolutions collections.
        /// Every step reads these collections, and the log line reads the device's Name and its two
        /// IDs.
        /// </summary>
        public ScanTemplateM CreateDefaultScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities)
        {
            var defaultTemplate = new ScanTemplateM();

            defaultTemplate.DeviceInformation = deviceInformation;
            defaultTemplate.DeviceCapabilities = deviceCapabilities;
            // Each step picks the first preferred value the device reports. A step ending in
            // OrShowError that finds no match leaves its property as ScanTemplateM initialises it.
            SetSourceOrShowError(deviceCapabilities, defaultTemplate);
            SetMode(deviceCapabilities, defaultTemplate);
            SetChromaticityOrShowError(deviceCapabilities, defaultTemplate);
            SetPaperFormat(deviceCapabilities, defaultTemplate);
            SetResolutionOrShowError(deviceCapabilities, defaultTemplate);
            SetPrimitiveValues(defaultTemplate);

            logger.Debug("Default ScanTemplate has been created even for device '{0}' with ComposedId '{1}' and PortId '{2}'.", deviceInformation.Name, deviceInformation.ComposedID, deviceInformation.ComposedIDPortSpecific);

            return defaultTemplate;
        }

        private void SetSourceOrShowError(DeviceCapabilities deviceCapabilities, ScanTemplateM defaultTemplate)
        {
            // Feeder wins over Flatbed when both are reported, so Sources {Flatbed, Feeder} gives
            // Feeder.
            if (deviceCapabilities.Sources.Contains(Source.Feeder))
            {
                defaultTemplate.Source = Source.Feeder;
            }
            else if (deviceCapabilities.Sources.Contains(Source.Flatbed))
            {
                defaultTemplate.Source = Source.Flatbed;
            }
            else
            {
                // With neither Feeder nor Flatbed, Source stays unset, and without a
                // FrameworkFacade nothing is shown.
                if (FrameworkFacade != null)
                {
                    FrameworkFacade.Show(MessageBoxImage.Warning,
                        Resources.Warning_NoSuitableSourceDetected,
                        Resources.MessageBoxTitle);
                }
            }
        }

        private static void SetMode(DeviceCapabilities deviceCapabilities, ScanTemplateM defaultTemplate)
        {
            // Duplex also needs a feeder in the capabilities. SetSourceOrShowError picks Feeder
            // whenever it is listed, so a duplex default template always has Feeder as its source.
            // A device reporting Duplex with only Flatbed gets Simplex.
            if (deviceCapabilities.Modes.Contains(Mode.Duplex) && deviceCapabilities.Sources.Contains(Source.Feeder))
            {
                defaultTemplate.Mode = Mode.Duplex;
            }
            else
            {
                defaultTemplate.Mode = Mode.Simplex;
            }
        }

        private void SetChromaticityOrShowError(DeviceCapabilities deviceCapabilities, ScanTemplateM defaultTemplate)
        {
            // Preference runs from BlackWhite to Grayscale to Color, so a device offering all
            // three gets BlackWhite.
            if (deviceCapabilities.Chromaticities.Contains(Chromaticity.BlackWhite))
            {
                defaultTemplate.Chromaticity = Chromaticity.BlackWhite;
            }
            else if (deviceCapabilities.Chromaticities.Contains(Chromaticity.Grayscale))
            {
                defaultTemplate.Chromaticity = Chromaticity.Grayscale;
            }
            else if (deviceCapabilities.Chromaticities.Contains(Chromaticity.Color))
            {
                defaultTemplate.Chromaticity = Chromaticity.Color;
            }
            else
            {
                if (FrameworkFacade != null)
                {
                    FrameworkFacade.Show(MessageBoxImage.Warning,
                        Resources.Warning_NoSuitableChromaticityDetected,
                        Resources.MessageBoxTitle);
                }
            }
        }

        private static void SetPaperFormat(DeviceCapabilities deviceCapabilities, ScanTemplateM defaultTemplate)
        {
            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.A4))
            {
                defaultTemplate.PaperFormat = PaperFormat.A4;
            }
            else if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Letter))
            {
                defaultTemplate.PaperFormat = PaperFormat.Letter;
            }
            else
            {
                // When neither A4 nor Letter is offered, the first reported format is used. An
                // empty list yields the type's default value instead of a warning.
                defaultTemplate.PaperFormat = deviceCapabilities.PaperFormats.FirstOrDefault();
            }
        }

        private void SetResolutionOrShowError(DeviceCapabilities deviceCapabilities, ScanTemplateM defaultTemplate)
        {
            // The fixed preference order is R300, R240, R250, R200, R150, so a device offering
            // only R150 and R200 gets R200.
            if (deviceCapabilities.Resolutions.Contains(Resolution.R300))
            {
                defaultTemplate.Resolution = Resolution.R300;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.R240))
            {
                defaultTemplate.Resolution = Resolution.R240;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.R250))
            {
                defaultTemplate.Resolution = Resolution.R250;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.R200))
            {
                defaultTemplate.Resolution = Resolution.R200;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.R150))
            {
                defaultTemplate.Resolution = Resolution.R150;
            }
            else
            {
                // When none of the preferred values is present, an empty array leaves Resolution
                // unset with an optional warning. Otherwise element 0 is taken, whatever its
                // value.
                if (deviceCapabilities.Resolutions.Length == 0)
                {
                    if (FrameworkFacade != null)
                    {
                        FrameworkFacade.Show(MessageBoxImage.Warning,
                        Resources.Warning_NoSuitableResolutionDetected,
                        Resources.MessageBoxTitle);
                    }
                }
                else
                {
                    defaultTemplate.Resolution = deviceCapabilities.Resolutions[0];
                }
            }
        }

        /// <summary>
        /// These are the settings the device capabilities do not decide. Brightness and contrast
        /// start at their zero steps, only enhancement is switched on among the five flags, and the
        /// name comes from the resources.
        /// </summary>
        private static void SetPrimitiveValues(ScanTemplateM defaultTemplate)
        {
            defaultTemplate.Orientation = Orientation.Portrait;
            defaultTemplate.Brightness = Brightness.Brightness0;
            defaultTemplate.Contrast = Contrast.Contrast0;

            defaultTemplate.IsEnhancementEnabled = true;
            defaultTemplate.IsAutoSplitEnabled = false;
            defaultTemplate.IsDiscardBlankPagesEnabled = false;
            defaultTemplate.IsNativeUserInterfaceEnabled = false;
            defaultTemplate.IsShowPreviewEnabled = false;

            // The OCR language comes from the invariant culture, not from the user's current
            // culture.
            defaultTemplate.OcrCulture = System.Globalization.CultureInfo.InvariantCulture.TwoLetterISOLanguageName;
            defaultTemplate.ImageSize = null;
            defaultTemplate.Name = Resources.DefaultScanSettingsName;
        }

        /// <summary>
        /// Throws ProposedScanSettingInvalidException when validation fails. The given template is
        /// changed in place, and only after every check has passed.
        /// </summary>
        public void ModifyExistingScanTemplate(ScanTemplateM exisiting, IScanSettingPropertyCollection propertyCollection)
        {
            VerifyPropertyCollection(propertyCollection);

            ApplyPropertiesToTemplate(exisiting, propertyCollection);
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure throws, so the message names only
        /// the first bad setting: a missing source and a missing mode together report only the
        /// source. Brightness, contrast and the check-box flags are not validated.
        /// </summary>
        private void VerifyPropertyCollection(IScanSettingPropertyCollection propertyCollection)
        {
            if (propertyCollection.SelectedSource == null || propertyCollection.SelectedSource.Value == Source.Unknown)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidSourceSpecified);
            }

            if (propertyCollection.SelectedMode == null || propertyCollection.SelectedMode.Value == Mode.Unknown)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidModeSpecified);
            }

            if (propertyCollection.SelectedChromaticity == null || propertyCollection.SelectedChromaticity.Value == Chromaticity.Unknown)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidChromaticitySpecified);
            }

            if (propertyCollection.SelectedOrientation == null || propertyCollection.SelectedOrientation.Value == Orientation.Unknown)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidOrientationSpecified);
            }

            if (propertyCollection.SelectedPaperFormat == null || propertyCollection.SelectedPaperFormat.Value == PaperFormat.Unknown)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidPaperformatSpecified);
            }

            // Resolution is rejected when it is null or its value equals 0, while the other
            // settings are compared with an Unknown member.
            if (propertyCollection.SelectedResolution == null || propertyCollection.SelectedResolution.Value == 0)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidResolutionSpecified);
            }

            if (propertyCollection.SelectedOcrLanguage == null)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidOcrLanguageSpecified);
            }
        }

        /// <summary>
        /// Relies on VerifyPropertyCollection having run first, because each Selected entry is
        /// dereferenced without a null check.
        /// </summary>
        private ScanTemplateM ApplyPropertiesToTemplate(ScanTemplateM template, IScanSettingPropertyCollection propertyCollection)
        {
            template.Source = propertyCollection.SelectedSource.Value;
            template.Mode = propertyCollection.SelectedMode.Value;
            template.Chromaticity = propertyCollection.SelectedChromaticity.Value;
            template.Resolution = propertyCollection.SelectedResolution.Value;
            template.Orientation = propertyCollection.SelectedOrientation.Value;
            template.PaperFormat = propertyCollection.SelectedPaperFormat.Value;
            template.OcrCulture = propertyCollection.SelectedOcrLanguage.Value;
            template.Brightness = propertyCollection.SelectedBrightnessStep;
            template.Contrast = propertyCollection.SelectedContrastStep;
            template.IsEnhancementEnabled = propertyCollection.IsEnhancementChecked;
            template.IsAutoSplitEnabled = propertyCollection.IsAutoSplitChecked;
            template.IsDiscardBlankPagesEnabled = propertyCollection.IsDiscardBlankPagesChecked;
            template.IsNativeUserInterfaceEnabled = propertyCollection.IsUseNativeInterfaceChecked;
            template.IsShowPreviewEnabled = propertyCollection.IsShowPreviewChecked;
            // AutoUploadDelay is forced to 2 on every modify, whatever it held before, and the
            // default builder does not set it.
            template.AutoUploadDelay = 2;

            return template;
        }
    }
}
