/*
 * Builds ScanTemplateM objects for a scanning device in two ways: from the device's reported
 * capabilities, choosing a fixed order of preferred values, or from a user-edited property
 * collection. CreateDefaultScanTemplate walks each capability list, takes the first preferred
 * value present, and shows a warning through FrameworkFacade when nothing fits.
 * CreateNewScanTemplate and ModifyExistingScanTemplate both run VerifyPropertyCollection first,
 * then fill in device data and hand the template to ApplyPropertiesToTemplate. FrameworkFacade
 * must be assigned before any path that shows a message, because those paths call Show on the
 * field directly.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    using RalviVik.Desktop.CaptureService.Contract;
    using RalviVik.Desktop.CaptureService.Contract.Interfaces;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.Common;
    using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
    using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
    using System.Globalization;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Implements IScanTemplateFactory; the only state is the message transmitter used for warnings
    /// and errors.
    /// </summary>
    public class ScanTemplateFactory : IScanTemplateFactory
    {
        private IMessageTransmitter frameworkFacade;

        /// <summary>
        /// Write-only from outside because the getter is private; the class reads the backing field
        /// directly.
        /// </summary>
        public IMessageTransmitter FrameworkFacade
        {
            private get { return frameworkFacade; }
            set { frameworkFacade = value; }
        }

        /// <summary>
        /// Fills every setting from the device's capabilities rather than from user input; the
        /// device objects are assigned as given.
        /// </summary>
        public ScanTemplateM CreateDefaultScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities)
        {
            ScanTemplateM returnValue = new ScanTemplateM();
            returnValue.DeviceInformation = deviceInformation;
            returnValue.DeviceCapabilities = deviceCapabilities;

            if (deviceCapabilities.Sources.Contains(Source.Flatbed))
            {
                returnValue.Source = Source.Flatbed;
            }
            else if (deviceCapabilities.Sources.Contains(Source.Feeder))
            {
                returnValue.Source = Source.Feeder;
            }
            else
            {
                // Only a warning is shown and building continues, so Source keeps whatever the new
                // template started with, and the Mode check below then falls to Simplex.
                this.frameworkFacade.Show(MessageBoxImage.Exclamation, Resources.Warning_NoSuitableSourceDetected, Resources.MessageBoxTitle);
            }

            // Duplex is chosen only when the feeder is the selected source; a flatbed source gets
            // simplex.
            if (deviceCapabilities.Modes.Contains(Mode.Duplex) && returnValue.Source == Source.Feeder)
            {
                returnValue.Mode = Mode.Duplex;
            }
            else
            {
                returnValue.Mode = Mode.Simplex;
            }

            // Grayscale is preferred over Monochrome when the device offers both.
            if (deviceCapabilities.Chromaticities.Contains(Chromaticity.BlackAndWhite))
            {
                // BlackAndWhite wins over both Grayscale and Monochrome when it is offered.
                returnValue.Chromaticity = Chromaticity.BlackAndWhite;
            }
            else if (deviceCapabilities.Chromaticities.Contains(Chromaticity.Monochrome) || deviceCapabilities.Chromaticities.Contains(Chromaticity.Grayscale))
            {
                returnValue.Chromaticity = deviceCapabilities.Chromaticities.Contains(Chromaticity.Grayscale) ? Chromaticity.Grayscale : Chromaticity.Monochrome;
            }
            else
            {
                this.frameworkFacade.Show(MessageBoxImage.Exclamation, Resources.Warning_NoSuitableChromaticityDetected, Resources.MessageBoxTitle);
            }

            returnValue.Orientation = Orientation.Portrait;

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Normal))
            {
                returnValue.PaperFormat = PaperFormat.Normal;
            }
            else if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Auto))
            {
                returnValue.PaperFormat = PaperFormat.Auto;
            }
            else
            {
                // Used when neither Normal nor Auto is offered: takes the first listed format, or
                // the enum's default value when the list is empty.
                returnValue.PaperFormat = deviceCapabilities.PaperFormats.FirstOrDefault();
            }

            // Resolutions are tried in the order 300, 400, 250, 200, 150 dpi; for example, a
            // device offering 200 and 400 gets 400, because 300 is absent and 400 is checked
            // before 200.
            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi300))
            {
                returnValue.Resolution = Resolution.Dpi300;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi400))
            {
                returnValue.Resolution = Resolution.Dpi400;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi250))
            {
                returnValue.Resolution = Resolution.Dpi250;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi200))
            {
                returnValue.Resolution = Resolution.Dpi200;
            }
            else if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi150))
            {
                returnValue.Resolution = Resolution.Dpi150;
            }
            else
            {
                // If none of these five is offered, Resolution is left unset and only a warning is
                // shown.
                this.frameworkFacade.Show(MessageBoxImage.Exclamation, Resources.Warning_NoSuitableResolutionDetected, Resources.MessageBoxTitle);
            }

            returnValue.Brightness = Brightness.Zero;
            returnValue.Contrast = Contrast.Zero;
            returnValue.IsEnhancementEnabled = true;
            returnValue.IsAutoSplitEnabled = false;
            returnValue.IsDiscardBlankPagesEnabled = false;
            returnValue.IsNativeUserInterfaceEnabled = false;
            returnValue.IsShowPreviewEnabled = false;
            // The invariant culture's two-letter name is "iv", not a real language code.
            returnValue.OcrCulture = CultureInfo.InvariantCulture.TwoLetterISOLanguageName;
            returnValue.ImageSize = null;

            return returnValue;
        }

        /// <summary>
        /// Throws ProposedScanSettingInvalidException from VerifyPropertyCollection before any work
        /// if a required selection is missing; returns null when copying the device data fails, so
        /// callers must handle a null result.
        /// </summary>
        public ScanTemplateM CreateNewScanTemplate(DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities, IScanSettingPropertyCollection propertyCollection)
        {
            this.VerifyPropertyCollection(propertyCollection);
            ScanTemplateM returnValue = new ScanTemplateM();
            try
            {
                // The device objects pass through Helper.Clone here, unlike the default path,
                // which assigns them as given.
                returnValue.DeviceInformation = Helper.Clone(deviceInformation);
                returnValue.DeviceCapabilities = Helper.Clone(deviceCapabilities);
            }
            catch (System.Exception)
            {
                this.frameworkFacade.Show(MessageBoxImage.Hand, Resources.Error_SettingIsCorrupt, Resources.MessageBoxTitle);
                // A failure in either Clone call ends here, so the half-built template is never
                // returned.
                return null; // there was an error showed to the user, so only pass null to indicate failure
            }

            return this.ApplyPropertiesToTemplate(returnValue, propertyCollection);
        }

        /// <summary>
        /// Builds a fresh template that keeps the existing one's ID, Name and IsChanged flag; every
        /// scan setting comes from the property collection.
        /// </summary>
        public ScanTemplateM ModifyExistingScanTemplate(ScanTemplateM exisiting, DeviceInformation deviceInformation, DeviceCapabilities deviceCapabilities, IScanSettingPropertyCollection propertyCollection)
        {
            this.VerifyPropertyCollection(propertyCollection);
            // Helper.Clone is not inside a try block here, so a failure propagates to the caller
            // instead of showing a message and returning null.
            var returnValue = new ScanTemplateM(exisiting.ID)
            {
                Name = exisiting.Name,
                DeviceInformation = Helper.Clone(deviceInformation),
            };
            // Set after cloning so the connection flag always matches the deviceInformation
            // argument, whatever Clone produced.
            returnValue.DeviceInformation.IsConnectedDevice = deviceInformation.IsConnectedDevice;
            returnValue.DeviceCapabilities = Helper.Clone(deviceCapabilities);
            // Copied so that building the replacement does not by itself change the existing
            // template's changed state.
            returnValue.IsChanged = exisiting.IsChanged;
            return this.ApplyPropertiesToTemplate(returnValue, propertyCollection);
        }

        /// <summary>
        /// Rejects a collection whose required selections are null or hold a sentinel value; the
        /// checks run in this order, so only the first problem found is reported.
        /// </summary>
        private void VerifyPropertyCollection(IScanSettingPropertyCollection propertyCollection)
        {
            if (propertyCollection.SelectedSource == null || propertyCollection.SelectedSource.Value == Source.None)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidSourceSpecified);
            }

            if (propertyCollection.SelectedMode == null || propertyCollection.SelectedMode.Value == Mode.NotSet)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidModeSpecified);
            }

            if (propertyCollection.SelectedChromaticity == null || propertyCollection.SelectedChromaticity.Value == Chromaticity.UnknownMode)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidChromaticitySpecified);
            }

            if (propertyCollection.SelectedOrientation == null || propertyCollection.SelectedOrientation.Value == Orientation.UnknownMode)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidOrientationSpecified);
            }

            if (propertyCollection.SelectedPaperFormat == null || propertyCollection.SelectedPaperFormat.Value == PaperFormat.UnknownMode)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidPaperformatSpecified);
            }

            if (propertyCollection.SelectedResolution == null || propertyCollection.SelectedResolution.Value == Resolution.UnknownMode)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidResolutionSpecified);
            }

            // The OCR language is checked only for null; no sentinel value is rejected here.
            if (propertyCollection.SelectedOcrLanguage == null)
            {
                throw new ProposedScanSettingInvalidException(Resources.Warning_NoValidOcrLanguageSpecified);
            }
        }

        /// <summary>
        /// Depends on VerifyPropertyCollection having run, because it reads Value from every
        /// Selected property without a null check.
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
            // Brightness, contrast and the check boxes are copied without validation.
            template.Brightness = propertyCollection.SelectedBrightnessStep;
            template.Contrast = propertyCollection.SelectedContrastStep;
            template.IsEnhancementEnabled = propertyCollection.IsEnhancementChecked;
            template.IsAutoSplitEnabled = propertyCollection.IsAutoSplitChecked;
            template.IsDiscardBlankPagesEnabled = propertyCollection.IsDiscardBlankPagesChecked;
            template.IsNativeUserInterfaceEnabled = propertyCollection.IsUseNativeInterfaceChecked;
            template.IsShowPreviewEnabled = propertyCollection.IsShowPreviewChecked;
            // Fixed at 2 on every created or modified template, so an existing template's delay is
            // not carried over; the default template never sets it.
            template.AutoUploadDelay = 2;
            return template;
        }
    }
}
