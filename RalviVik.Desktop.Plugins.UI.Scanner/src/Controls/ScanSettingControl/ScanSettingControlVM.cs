/*
 * Keeps the scanner settings in step with the capture service. It lists the connected devices,
 * tracks the selected one, asks the service for that device's capabilities and builds the property
 * collection the view binds to. Display loads a template: it fills the device list if it is empty,
 * picks the matching device and adds a placeholder entry when that device is not connected.
 * Choosing another device fetches its capabilities and builds a default template that keeps
 * earlier choices the device still supports. Each edit in the collection is written back into the
 * current template and raises SettingChanged, or InvalidSetting if the factory rejects it. Display
 * must run before any device change or edit, because those paths read the template it stores.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;

    using RalviVik.Desktop.CaptureService.Client;
    using RalviVik.Desktop.CaptureService.Contract;
    using RalviVik.Desktop.CaptureService.Contract.Exceptions;
    using RalviVik.Desktop.Logging;
    using RalviVik.Desktop.Plugins.UI.Scanner.Common;
    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
    using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
    using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

    /// <summary>
    /// The view model class for the scanner setting control.
    /// </summary>
    public class ScanSettingControlVM : ControlBaseVM, IScanSettingControlVM
    {
        #region Constants and Fields

        /// <summary>
        /// One static logger is shared by every instance of the view model.
        /// </summary>
        private static readonly ILogger logger = Logger.GetLogger(typeof(ScanSettingControlVM));
        
        /// <summary>
        /// Created in the constructor rather than passed in; each time capabilities are shown, a
        /// fresh collection is built from it.
        /// </summary>
        private readonly IScanSettingPropertyCollectionFactory scanSettingPropertyCollectionFactory;
        private readonly IScanTemplateFactory scanTemplateFactory;
        private readonly ICaptureServiceFacade captureServiceFacade;

        /// <summary>
        /// The template given to Display; Retrieve and RaiseSettingChangedEvent write into this
        /// object rather than into a new one.
        /// </summary>
        private ScanTemplateM currentTemplate;
        /// <summary>
        /// Set to null after a failed capabilities request, which makes
        /// CreateDefaultSettingsForDevice skip building a default template.
        /// </summary>
        private DeviceCapabilities currentDeviceCapabilities;
        /// <summary>
        /// Set from the service's IsScanning event and read only by CanSelectDevice.
        /// </summary>
        private bool isCurrentlyScanning;

        private IScanSettingPropertyCollection scanSettingPropertyCollection;
        /// <summary>
        /// Backing field that several private methods assign directly, without a change
        /// notification; callers raise SelectedDevice themselves where needed.
        /// </summary>
        private DeviceInformation selectedDevice;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanSettingControlVM" /> class.
        /// </summary>
        public ScanSettingControlVM()
            : this(new ScanTemplateFactory(CaptureServiceFacadeSingleton.Instance), CaptureServiceFacadeSingleton.Instance)
        {
        }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanSettingControlVM" /> class.
        /// </summary>
        /// <param name="scanTemplateFactory">The scan template factory.</param>
        /// <param name="captureServiceFacade">The scan service facade.</param>
        public ScanSettingControlVM(IScanTemplateFactory scanTemplateFactory, ICaptureServiceFacade captureServiceFacade)
        {
            this.scanTemplateFactory = scanTemplateFactory;
            this.captureServiceFacade = captureServiceFacade;

            // The scanning state only affects CanSelectDevice, so that is the only notification
            // raised when the service reports a scan starting or stopping.
            this.captureServiceFacade.IsScanning += delegate(object s, bool isScanning)
            {
                isCurrentlyScanning = isScanning;
                OnPropertyChanged("CanSelectDevice");
            };
            scanSettingPropertyCollectionFactory = new ScanSettingPropertyCollectionFactory();
        }

        #endregion

        #region Events and Properties

        /// <summary>Event that gets raised if the actual settings are invalid.</summary>
        public event EventHandler InvalidSetting = delegate { };
        
        /// <summary>Event that gets raised that the setting has been changed.</summary>
        public event EventHandler<SettingsChangedEventArgs> SettingChanged = delegate { };

        /// <summary>Gets or sets the scan setting property collection.</summary>
        public IScanSettingPropertyCollection ScanSettingPropertyCollection
        {
            get
            {
                return scanSettingPropertyCollection;
            }

            set
            {
                scanSettingPropertyCollection = value;
                // ShowCapabilities and UpdateDeviceCapabilities swap the whole collection through
                // this setter so that the binding picks up the new instance.
                OnPropertyChanged("ScanSettingPropertyCollection");
            }
        }

        private ObservableCollection<DeviceInformation> availableDevices = new ObservableCollection<DeviceInformation>();

        /// <summary>Gets or sets available devices.</summary>
        public ObservableCollection<DeviceInformation> AvailableDevices
        {
            get
            {
                return availableDevices;
            }

            set
            {
                availableDevices = value;
                OnPropertyChanged("AvailableDevices");
                // CanSelectDevice depends on the device count, so it has to be refreshed whenever
                // the list is replaced.
                OnPropertyChanged("CanSelectDevice");
            }
        }

        /// <summary>Gets or sets the selected device.</summary>
        public DeviceInformation SelectedDevice
        {
            get
            {
                return selectedDevice;
            }

            set
            {
                // For a non-null device this setter does not assign the field itself.
                // CreateDefaultSettingsForDevice sets selectedDevice before its first await, so
                // the notification below already carries the new device.
                if (value != null)
                {
                    CreateDefaultSettingsForDevice(value);
                }
                else
                {
                    selectedDevice = value;
                }

                OnPropertyChanged("SelectedDevice");
            }
        }

        /// <summary>Gets a value indicating whether you can select a device.</summary>
        /// <value><c>true</c> if you can select device; otherwise, <c>false</c>.</value>
        public bool CanSelectDevice
        {
            get
            {
                // For example, with two devices and no scan running this is true; once a scan
                // starts, or if the list is empty, it is false.
                return !isCurrentlyScanning && availableDevices.Count > 0;
            }
        }

        private bool isDeviceAvailable;

        /// <summary>Gets or sets a value indicating whether the selected device is available.</summary>
        /// <value><c>true</c> if the selected device is available; otherwise, <c>false</c>.</value>
        public bool IsDeviceAvailable
        {
            get
            {
                return isDeviceAvailable;
            }

            set
            {
                isDeviceAvailable = value;
                OnPropertyChanged("IsDeviceAvailable");
            }
        }

        #endregion

        #region Public Interface

        /// <summary>Creates default settings for device.</summary>
        /// <param name="device">The selected device.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="device"/> is null.</exception>
        private async void CreateDefaultSettingsForDevice(DeviceInformation device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            // Picking the already selected device again does nothing: no capability request and no
            // SettingChanged.
            if (device.IsSame(selectedDevice))
            {
                return;
            }

            selectedDevice = device;

            // On failure this leaves currentDeviceCapabilities null and puts an empty,
            // unsubscribed collection in place, so the block below is skipped.
            await UpdateDeviceCapabilities();
            
            if (currentDeviceCapabilities != null)
            {
                ScanTemplateM defaultTemplate = scanTemplateFactory.CreateDefaultScanTemplate(selectedDevice, currentDeviceCapabilities);

                // Runs before ShowCapabilities replaces the collection, because it reads the
                // choices from the old one.
                TryToSetOldScanSettingProperties(defaultTemplate);

                ShowCapabilities(defaultTemplate);
            }

            // Raised whether or not the capabilities could be fetched.
            RaiseSettingChangedEvent();
        }

        /// <summary>Tries to set old scan setting properties.</summary>
        /// <param name="defaultTemplate">The new default template.</param>
        private void TryToSetOldScanSettingProperties(ScanTemplateM defaultTemplate)
        {
            // Only a valid earlier collection is carried over. Source, mode, chromaticity, paper
            // format and resolution are copied only if the new device lists them. For example, an
            // earlier resolution of 600 is kept only if Resolutions contains 600; otherwise the
            // factory's default stays.
            if (scanSettingPropertyCollection != null && scanSettingPropertyCollection.IsValid)
            {
                if (scanSettingPropertyCollection.SelectedSource != null 
                    && defaultTemplate.DeviceCapabilities.Sources.Contains(scanSettingPropertyCollection.SelectedSource.Value))
                {
                    defaultTemplate.Source = scanSettingPropertyCollection.SelectedSource.Value;
                }

                if (scanSettingPropertyCollection.SelectedMode != null 
                    && defaultTemplate.DeviceCapabilities.Modes.Contains(scanSettingPropertyCollection.SelectedMode.Value))
                {
                    defaultTemplate.Mode = scanSettingPropertyCollection.SelectedMode.Value;
                }

                if (scanSettingPropertyCollection.SelectedChromaticity != null
                    && defaultTemplate.DeviceCapabilities.Chromaticities.Contains(scanSettingPropertyCollection.SelectedChromaticity.Value))
                {
                    defaultTemplate.Chromaticity = scanSettingPropertyCollection.SelectedChromaticity.Value;
                }

                if (scanSettingPropertyCollection.SelectedPaperFormat != null
                    && defaultTemplate.DeviceCapabilities.PaperFormats.Contains(scanSettingPropertyCollection.SelectedPaperFormat.Value))
                {
                    defaultTemplate.PaperFormat = scanSettingPropertyCollection.SelectedPaperFormat.Value;
                }

                if (scanSettingPropertyCollection.SelectedResolution != null
                    && defaultTemplate.DeviceCapabilities.Resolutions.Contains(scanSettingPropertyCollection.SelectedResolution.Value))
                {
                    defaultTemplate.Resolution = scanSettingPropertyCollection.SelectedResolution.Value;
                }

                // OCR language and orientation are copied without checking them against the device
                // capabilities.
                if (scanSettingPropertyCollection.SelectedOcrLanguage != null)
                {
                    defaultTemplate.OcrCulture = scanSettingPropertyCollection.SelectedOcrLanguage.Value;
                }

                if (scanSettingPropertyCollection.SelectedOrientation != null)
                {
                    defaultTemplate.Orientation = scanSettingPropertyCollection.SelectedOrientation.Value;
                }
                
                // The three check-box flags are always copied as they are.
                defaultTemplate.IsEnhancementEnabled = scanSettingPropertyCollection.IsEnhancementChecked;
                defaultTemplate.IsDiscardBlankPagesEnabled = scanSettingPropertyCollection.IsDiscardBlankPagesChecked;
                defaultTemplate.IsAutoSplitEnabled = scanSettingPropertyCollection.IsAutoSplitChecked;
            }
        }

        /// <summary>Displays a specific scanner template.</summary>
        /// <param name="template">The scan template.</param>
        /// <returns>The <see cref="Task" />.</returns>
        public async Task Display(ScanTemplateM template)
        {
            // The device list is fetched only while it is empty. After a failed fetch the list
            // stays empty, so the next Display tries again.
            if (AvailableDevices.Count == 0)
            {
                await InitializeDeviceList();
            }

            // This sets the field directly, so the notifications below tell the view about the new
            // list and selection.
            SelectMatchingDeviceFromList(template.DeviceInformation);

            OnPropertyChanged("AvailableDevices");
            OnPropertyChanged("SelectedDevice");
            OnPropertyChanged("CanSelectDevice");

            // A null selection, or a placeholder for a device that is not connected, marks the
            // device as unavailable and the setting as invalid. The template's capabilities are
            // still shown.
            if (selectedDevice == null || selectedDevice.IsTemporarilyAddedVirtualDevice)
            {
                IsDeviceAvailable = false;

                InvalidSetting(this, EventArgs.Empty);
            }
            else
            {
                IsDeviceAvailable = true;
            }
            
            currentTemplate = template;
            // The capabilities come from the stored template and are not requested from the device
            // here.
            currentDeviceCapabilities = template.DeviceCapabilities;

            ShowCapabilities(template);
        }

        /// <summary>The retrieve.</summary>
        /// <returns>The <see cref="ScanTemplateM" />.</returns>
        public ScanTemplateM Retrieve()
        {
            // Writes the current device and capabilities back into the template from Display and
            // lets the factory apply the collection's values. The same instance is returned.
            currentTemplate.DeviceInformation = selectedDevice;
            currentTemplate.DeviceCapabilities = currentDeviceCapabilities;

            scanTemplateFactory.ModifyExistingScanTemplate(currentTemplate, scanSettingPropertyCollection);
            
            return currentTemplate;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Updates the current template from the selection and the collection, then tells listeners
        /// whether the auto-split flag flipped.
        /// </summary>
        private void RaiseSettingChangedEvent()
        {
            try
            {
                currentTemplate.DeviceInformation = selectedDevice;
                currentTemplate.DeviceCapabilities = currentDeviceCapabilities;
 
                // The flag is read before the factory updates the template. A change from false to
                // true, or from true to false, makes the event argument true.
                bool dontDisplayPageSplit = currentTemplate.IsAutoSplitEnabled;

                scanTemplateFactory.ModifyExistingScanTemplate(currentTemplate, scanSettingPropertyCollection);

                SettingChanged(this, new SettingsChangedEventArgs(dontDisplayPageSplit != currentTemplate.IsAutoSplitEnabled));
            }
            catch (ProposedScanSettingInvalidException)
            {
                // A rejected proposal is reported only as InvalidSetting, with no SettingChanged.
                InvalidSetting(this, EventArgs.Empty);
            }
        }

        private void ShowCapabilities(ScanTemplateM template)
        {
            if (scanSettingPropertyCollection != null)
            {
                // Unhooking the old collection stops edits in a discarded collection from raising
                // settings events.
                scanSettingPropertyCollection.ContentChanged -= ScanSettingPropertyCollection_OnContentChanged;
            }

            ScanSettingPropertyCollection = scanSettingPropertyCollectionFactory.Create();

            // Subscribing after Display means any ContentChanged raised while the collection is
            // filled from the template does not reach this class.
            scanSettingPropertyCollection.Display(template);
            scanSettingPropertyCollection.ContentChanged += ScanSettingPropertyCollection_OnContentChanged;
        }

        private async Task InitializeDeviceList()
        {
            logger.Debug("Initializing list of connected devices.");

            FrameworkFacade.SwitchMouseCursor(Cursors.Wait);

            try
            {
                List<DeviceInformation> devices = await captureServiceFacade.GetConnectedDevicesAsync();

                // Freshly fetched devices are never placeholders, so the flag is cleared on each
                // one before they are sorted by display name.
                devices.ForEach(x => x.IsTemporarilyAddedVirtualDevice = false);

                AvailableDevices = new ObservableCollection<DeviceInformation>(devices.OrderBy(x => x.DisplayName));
            }
            catch (System.ServiceModel.FaultException exception)
            {
                // Only service faults are caught here. The list is emptied, which also makes
                // CanSelectDevice false.
                logger.Error("Connected devices could not be retrieved successfully.", exception);

                AvailableDevices = new ObservableCollection<DeviceInformation>();

                InvalidSetting(this, EventArgs.Empty);
            }
            finally
            {
                // The cursor is restored on both the success and the fault path.
                FrameworkFacade.SwitchMouseCursor(null);
            }
        }

        private void SelectMatchingDeviceFromList(DeviceInformation device)
        {
            // A template without a device falls back to the first listed device, or to null when
            // the list is empty.
            if (device == null)
            {
                selectedDevice = availableDevices.FirstOrDefault();
                return;
            }

            // The same device is already selected, so the selection and any placeholder entry are
            // left untouched.
            if (selectedDevice != null && selectedDevice.IsSame(device))
            {
                return;
            }

            // Any earlier placeholder is found before a new one can be added and is removed at the
            // end. Lookup uses IsSimilar, while the early exit above uses IsSame.
            DeviceInformation temporaryVirtualDevice = availableDevices.FirstOrDefault(x => x.IsTemporarilyAddedVirtualDevice);
            DeviceInformation deviceToSelect = availableDevices.FirstOrDefault(x => x.IsSimilar(device));
            if (deviceToSelect == null)
            {
                // The device is not in the list, so it is added as a placeholder entry and
                // selected.
                AddEntryForNotConnectedDevice(device);
                selectedDevice = device;
            }
            else
            {
                selectedDevice = deviceToSelect;
                OnPropertyChanged("SelectedDevice");
            }

            if (temporaryVirtualDevice != null)
            {
                availableDevices.Remove(temporaryVirtualDevice);
            }
        }
        
        private async Task UpdateDeviceCapabilities()
        {
            FrameworkFacade.SwitchMouseCursor(Cursors.Wait);
            // The overlay and wait cursor stay up while the capabilities request is pending.
            FrameworkFacade.ShowDefaultOverlay(Resources.Warning_DeviceCapabilitiesRequestStarted);

            try
            {
                currentDeviceCapabilities = await captureServiceFacade.GetCapabilitiesAsync(selectedDevice);
                IsDeviceAvailable = true;
            
                FrameworkFacade.RemoveDefaultOverlay();
                FrameworkFacade.SwitchMouseCursor(null);
            }
            catch (Exception exception)
            {
                // Any exception resets the overlay and cursor and clears the capabilities. It then
                // replaces the collection with an empty one, marks the device unavailable, shows a
                // message and raises InvalidSetting.
                FrameworkFacade.RemoveDefaultOverlay();
                FrameworkFacade.SwitchMouseCursor(null);
                
                currentDeviceCapabilities = null;
                if (scanSettingPropertyCollection != null)
                {
                    scanSettingPropertyCollection.ContentChanged -= ScanSettingPropertyCollection_OnContentChanged;
                }

                // The old collection is unhooked above and the new empty one is not subscribed, so
                // edits in it raise no settings events.
                ScanSettingPropertyCollection = scanSettingPropertyCollectionFactory.Create();
                IsDeviceAvailable = false;

                ShowMessageInCaseOfError(exception);

                InvalidSetting(this, EventArgs.Empty);
            }
        }

        private void AddEntryForNotConnectedDevice(DeviceInformation device)
        {
            logger.Info("Adding entry for not connected device with name '{0}'.", device.Name);

            // Display and SelectMatchingDeviceFromList use this flag to recognise the placeholder
            // entry.
            device.IsTemporarilyAddedVirtualDevice = true;

            List<DeviceInformation> devices = availableDevices.ToList();
            devices.Add(device);

            // Assigns the field, not the property, so no AvailableDevices notification is raised
            // here; Display raises it after selecting.
            availableDevices = new ObservableCollection<DeviceInformation>(devices.OrderBy(x => x.DisplayName));
        }
        
        private void ScanSettingPropertyCollection_OnContentChanged(object sender, EventArgs e)
        {
            RaiseSettingChangedEvent();
        }

        private void ShowMessageInCaseOfError(Exception exception)
        {
            // Messages that are already localized, from this exception type or from a fault with
            // the Localized code, are shown as they are. Any other exception gets the generic
            // internal error text.
            if (exception is LocalizedCaptureServiceException)
            {
                // the exception message was already localized
                FrameworkFacade.Show(MessageBoxImage.Hand, exception.Message, Resources.MessageBoxTitle);
                return;
            }

            System.ServiceModel.FaultException faultException = exception as System.ServiceModel.FaultException;
            if (faultException != null && faultException.Code.Name == FaultCodes.Localized)
            {
                // the exception message was already localized
                FrameworkFacade.Show(MessageBoxImage.Hand, exception.Message, Resources.MessageBoxTitle);
                return;
            }

            FrameworkFacade.Show(MessageBoxImage.Hand, Resources.Error_UnknownInternalError, Resources.MessageBoxTitle);
        }

        #endregion
    }
}
