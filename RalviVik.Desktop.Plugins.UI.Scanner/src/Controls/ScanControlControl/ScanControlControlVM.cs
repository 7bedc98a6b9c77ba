/*
 * View model behind the scan control: it keeps the scan template and index template lists, chooses
 * the last-used entries and decides when the acquire and cancel buttons can be clicked. Initialize
 * attaches repository and retrieval-model handlers and fills the scan template list, asking the
 * factory for a default template when the repository is empty. It then starts a task that loads
 * index templates, and OnReady is raised once both lists are filled and a scan template is
 * selected while the state is Initializing. View state changes and selection changes all end in
 * UpdateCommandAvailability. DeInitialize detaches the same four handlers Initialize attaches, so
 * the two are meant to be called as a pair.
 */
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Commands;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;

using System.Threading.Tasks;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using System.Windows;
using System.Windows.Input;
using RalviVik.Desktop.CaptureService.Client;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanControlControl
{

    public class ScanControlControlVM : ControlBaseVM, IScanControlControlVM
    {
        /// <summary>
        /// Guards only the write of currentViewState in the CurrentViewState setter; reads
        /// elsewhere take no lock.
        /// </summary>
        private readonly object lockObject = new object();
        private static ILogger logger = RalviVik.Desktop.Logging.Logger.GetLogger(typeof(ScanControlControlVM));

        /// <summary>
        /// Every event here starts with an empty delegate, so raising it with no subscribers never
        /// hits a null reference.
        /// </summary>
        public event EventHandler OnReady = delegate { };

        private readonly IScanTemplateFactory scanTemplateFactory;

        private readonly ButtonCommand acquireCommand;
        private readonly ButtonCommand cancelCommand;
        private readonly IPersistableScanSettings model;
        /// <summary>
        /// Evaluated on each use, so LoadIndexTemplates and the acquire handler see the updater's
        /// current config rather than one captured at construction.
        /// </summary>
        private readonly Func<UserConfig> GetCurrentUserConfig;

        private IIndexTemplatesRetrievalM indexTemplatesRetrievalM;


        public ScanPreviewPageVM.ViewState CurrentViewState
        {
            get { return currentViewState; }
            // ScannerChangeable and both visibility properties derive from the state, so each is
            // re-notified here. The notifications and UpdateCommandAvailability run outside the
            // lock.
            set
            {
                lock (lockObject)
                {
                    currentViewState = value;
                }
                OnPropertyChanged("ScannerChangeable");
                OnPropertyChanged("ScanButtonVisibility");
                OnPropertyChanged("CancelButtonVisibility");
                logger.Debug(String.Format("View state changed to {0}", Enum.GetName(typeof(ScanPreviewPageVM.ViewState), currentViewState)));
                UpdateCommandAvailability();
            }
        }
        private ScanPreviewPageVM.ViewState currentViewState;

        public bool ScannerChangeable
        {
            // False only while Scanning; Cancelling still counts as changeable.
            get { return (CurrentViewState != ScanPreviewPageVM.ViewState.Scanning); }
        }

        #region STATUS AND ERROR NOTIFICATIONS

        /// <summary>
        /// Both lists can arrive in either order, so this check is repeated after each of them and
        /// after a template is added. It only raises OnReady and does not set CurrentViewState
        /// itself; it can raise OnReady on every call that finds the state still Initializing.
        /// </summary>
        private void CheckIfControlIsReady()
        {
            if (currentViewState == ScanPreviewPageVM.ViewState.Initializing && ScanTemplates != null && ScanTemplates.Count() > 0
                && IndexTemplates != null && IndexTemplates.Count() > 0
                && SelectedScanTemplate != null)
            {
                logger.Debug("Initialization of ScanPlugin finished. View state changed to ready");
                OnReady(this, new EventArgs());
            }
        }

        public event AutoUploadEnabledChangedEventHandler OnAutoUploadEnabledChanged = delegate { };
        public event SelectedScanTemplateChangedEventHandler OnSelectedScanTemplateChanged = delegate { };

        public event AcquisitioStartedEventHandler OnAcquisitionStarted = delegate { };

        public event AcquisitioCanceledEventHandler OnAcquisitionCanceled = delegate { };

        public event ErrorEventHandler OnErrorOccured = delegate { };

        #endregion
        /// <summary>
        /// Wires the singleton settings, a template factory over the capture service facade, and
        /// the shared config updater.
        /// </summary>
        public ScanControlControlVM()
            : this(PersistableScanSettingsSingleton.Instance, new ScanTemplateFactory(CaptureServiceFacadeSingleton.Instance),
                RalviVik.Desktop.Configuration.UserConfig.Updater, new IndexTemplatesRetrievalM())
        {

        }

        /// <summary>
        /// Only the commands and dependencies are set up here; repository and retrieval events are
        /// not subscribed until Initialize.
        /// </summary>
        public ScanControlControlVM(RalviVik.Desktop.Plugins.UI.Scanner.Common.IPersistableScanSettings model, IScanTemplateFactory scanTemplateFactory,
            UserConfig.IUpdater configUpdater, IIndexTemplatesRetrievalM indexTemplatesRetrievalmodel)
        {
            this.acquireCommand = new ButtonCommand(true);
            this.acquireCommand.Click += AcquireCommandHandler;

            this.cancelCommand = new ButtonCommand(true);
            this.cancelCommand.Click += CancelCommandHandler;

            this.indexTemplatesRetrievalM = indexTemplatesRetrievalmodel;

            this.GetCurrentUserConfig = () => configUpdater.CurrentUserConfig;

            this.model = model;

            this.scanTemplateFactory = scanTemplateFactory;
        }

        /// <summary>
        /// Starts true, and every assignment through SelectedScanTemplateVM sets it back to true.
        /// </summary>
        private bool isScanDeviceConnected = true;

        public void DeInitialize()
        {
            model.ScanTemplateRepository.OnScanTemplateAdded -= ScanTemplateAddedHandler;
            model.ScanTemplateRepository.OnScanTemplateRemoved -= ScanTemplateRemovedHandler;
            indexTemplatesRetrievalM.IndexTemplatesLoaded -= indexTemplatesRetrievalM_IndexTemplatesLoaded;
            indexTemplatesRetrievalM.ErrorOccured -= model_ErrorOccured;

            logger.Debug("Event handlers have been removed.");
        }

        /// <summary>
        /// Handlers are attached before the templates are read, so repository events raised while
        /// the default template is being created are not missed.
        /// </summary>
        public Task Initialize()
        {
            model.ScanTemplateRepository.OnScanTemplateAdded += ScanTemplateAddedHandler;
            model.ScanTemplateRepository.OnScanTemplateRemoved += ScanTemplateRemovedHandler;
            indexTemplatesRetrievalM.IndexTemplatesLoaded += indexTemplatesRetrievalM_IndexTemplatesLoaded;
            indexTemplatesRetrievalM.ErrorOccured += model_ErrorOccured;

            // The ScanTemplates setter appends to the existing view models without clearing them
            // first.
            ScanTemplates = model.ScanTemplateRepository.ScanTemplates.OrderBy(x => x.Name);

            // Count() reads back through the getter, so it counts the view models just appended,
            // not the repository.
            if (ScanTemplates.Count() == 0)
            {
                //No scan templates exist. Create a default one, so the user is able to scan without any prior configuration.
                FrameworkFacade.ShowDefaultOverlay(Properties.Resources.Warning_DeviceCapabilitiesRequestStarted);
                // Initialize does not wait for this task. In this branch
                // InitializeScanTemplateControls is not called, so auto-upload and the last index
                // template ID are not restored from the model here.
                Task<ScanTemplateM> createDefaultTemplateTask = scanTemplateFactory.CreateDefaultScanTemplate();
                createDefaultTemplateTask.ContinueWith(AddDefaultTemplateToReposistoryOrHandleError);
            }
            else
            {
                InitializeScanTemplateControls();
            }

            logger.Debug("Scan templates have been initialized.");

            // The returned task covers only index template loading. LoadIndexTemplates sets the
            // state to Initializing from this task.
            var initializeTask = new Task(() =>
            {
                LoadIndexTemplates();
            });
            initializeTask.Start();

            return initializeTask;
        }

        /// <summary>
        /// Prefers the template whose ID equals LastUsedScanTemplateID, otherwise the first one in
        /// name order. For example, with "A" and "B" and a stored ID of "B", "B" is picked; with an
        /// ID matching neither, "A" is picked. The stored index template ID is copied before
        /// SetSelectedIndexTemplate, so that call and any later IndexTemplates assignment use it.
        /// </summary>
        private void InitializeScanTemplateControls()
        {
            InvokeFromCorrectThread(() =>
            {
                var lastUsedScanTemplate = availableScanTemplateVMs.Select(x => x.ScanTemplateM).FirstOrDefault(x => x.ID == model.LastUsedScanTemplateID);
                if (lastUsedScanTemplate != null)
                {
                    SelectedScanTemplate = lastUsedScanTemplate;
                }
                else
                {
                    SelectedScanTemplate = availableScanTemplateVMs.Select(x => x.ScanTemplateM).FirstOrDefault();
                }

                CheckIfControlIsReady();
                AutoUploadEnabled = model.IsAutoUploadEnabled;
                lastSelectedIndexTemplateID = model.LastUsedIndexTemplateID;
                SetSelectedIndexTemplate();
            }
            );
        }

        /// <summary>
        /// Re-raises retrieval errors with this view model as the sender.
        /// </summary>
        private void model_ErrorOccured(object sender, ErrorEventArgs args)
        {
            OnErrorOccured(this, args);
        }

        /// <summary>
        /// Runs as a continuation of the factory task. task.Result wraps a fault or cancellation in
        /// an AggregateException, so the inner exception is logged when present. The overlay is
        /// removed on every path.
        /// </summary>
        private void AddDefaultTemplateToReposistoryOrHandleError(Task<ScanTemplateM> task)
        {
            ScanTemplateM defaultScanTemplate = null;
            try
            {
                defaultScanTemplate = task.Result;
            }
            catch (Exception ex)
            {
                logger.Error("Encountered error while retrieving default device.", ex.InnerException ?? ex);
            }

            FrameworkFacade.RemoveDefaultOverlay();

            if (defaultScanTemplate == null)
            {
                logger.Debug("No scanner is connected. No default template could be created.");
                //User probably does not have a scanner connected. Show an error and exit the ScanPlugin.
                OnErrorOccured(this, new ErrorEventArgs(new NoScannerConnectedException()));
                return;
            }

            // A template without device information or with a blank name is treated the same as no
            // template at all.
            if (defaultScanTemplate.DeviceInformation == null || string.IsNullOrWhiteSpace(defaultScanTemplate.Name))
            {
                logger.Error("No valid scan template could be created.");
                //User probably does not have a scanner connected. Show an error and exit the ScanPlugin.
                OnErrorOccured(this, new ErrorEventArgs(new NoScannerConnectedException()));
                return;
            }

            // Only a valid template reaches the repository; inserting and selecting it in the list
            // is left to ScanTemplateAddedHandler.
            model.ScanTemplateRepository.Add(defaultScanTemplate);

            logger.Debug("Default scan template has been added.");
        }

        /// <summary>
        /// Assigning IndexTemplates already selects an entry and runs the readiness check on the UI
        /// thread; the second check runs on the event's thread.
        /// </summary>
        void indexTemplatesRetrievalM_IndexTemplatesLoaded(object sender, IndexTemplatesLoadedEventArgs args)
        {
            logger.Debug("Remote settings loaded event has been fired.");
            this.IndexTemplates = args.IndexTemplates;
            CheckIfControlIsReady();
        }

        public void Persist()
        {
            // Stores the three current selections through the model in one call.
            model.Persist(this.AutoUploadEnabled, this.SelectedIndexTemplate, this.SelectedScanTemplate);
        }

        public bool IsScanDeviceConnected
        {
            get { return isScanDeviceConnected; }
            // Raises no property change; it only logs and recomputes command availability.
            set
            {
                isScanDeviceConnected = value;

                if (isScanDeviceConnected)
                {
                    logger.Debug("Scan device is connected");
                }
                else
                {
                    logger.Debug("Scan device is not connected");
                }

                UpdateCommandAvailability();
            }
        }

        /// <summary>
        /// Acquire needs all four conditions. For example, Ready with both templates selected and
        /// the device connected enables it, and any one false disables it. Cancel is clickable only
        /// while Scanning.
        /// </summary>
        private void UpdateCommandAvailability()
        {
            bool viewstateIsReady = currentViewState == ScanPreviewPageVM.ViewState.Ready;
            bool isScanTemplateSelected = SelectedScanTemplateVM != null;
            bool isIndexTemplateSelected = SelectedIndexTemplate != null;
            bool canAcquire = viewstateIsReady && isScanTemplateSelected && isIndexTemplateSelected && IsScanDeviceConnected;

            logger.Debug("Conditions for ready to scan: Viewstate={0}, isScanTemplateSelected={1}, isIndexTemplateSelected={2}, IsScanDeviceConnected={3}",
                Enum.GetName(typeof (ScanPreviewPageVM.ViewState), currentViewState),
                isScanTemplateSelected,
                isIndexTemplateSelected,
                IsScanDeviceConnected);

            this.IsAcquireCommandEnabled = canAcquire;
            cancelCommand.CanClick = (currentViewState == ScanPreviewPageVM.ViewState.Scanning);
        }

        private bool isAcquireCommandEnabled = false;

        public bool IsAcquireCommandEnabled
        {
            get { return isAcquireCommandEnabled; }
            // Raises no property change; the value is mirrored into acquireCommand.CanClick, which
            // is what actually gates the button.
            private set
            {
                if (value)
                {
                    logger.Debug("Acquire command has been enabled.");
                }
                else
                {
                    logger.Debug("Acquire command has been disabled.");
                }

                this.isAcquireCommandEnabled = value;
                this.acquireCommand.CanClick = value;
            }
        }

        public DelegateCommand<object> AcquireCommand
        {
            // Exposes the command owned by the ButtonCommand, so CanClick changes above apply to
            // what the view binds.
            get { return acquireCommand.ClickCommand; }
        }

        public DelegateCommand<object> CancelCommand
        {
            get
            {
                return cancelCommand.ClickCommand;
            }
        }

        public string ScanSettingsCaption
        {
            // Both captions come from resources and never change, so they need no change
            // notification.
            get { return RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.SettingsListControl_Caption_ScanProfile; }
        }

        public string ImportConfigsCaption
        {
            get { return RalviVik.Desktop.Plugins.UI.Scanner.Properties.Resources.SettingsListControl_Caption_ProcessingProfile; }
        }

        private bool autoUploadEnabled = false;

        public bool AutoUploadEnabled
        {
            get { return autoUploadEnabled; }
            // Only the field write is marshalled. The notification and the event are raised on the
            // caller's thread, and are raised even when the value is unchanged.
            set
            {
                InvokeFromCorrectThread(() =>
                {
                    autoUploadEnabled = value;
                }
                );

                OnPropertyChanged("AutoUploadEnabled");
                OnAutoUploadEnabledChanged(this, new AutoUploadEnabledChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Readonly and changed only in place, so bindings keep the same instance.
        /// ScanTemplateAddedHandler keeps it in name order.
        /// </summary>
        private readonly ObservableCollection<ScanTemplateVM> availableScanTemplateVMs = new ObservableCollection<ScanTemplateVM>();

        public ObservableCollection<ScanTemplateVM> AvailableScanTemplateVMs
        {
            get { return availableScanTemplateVMs; }
        }

        public ScanTemplateVM SelectedScanTemplateVM
        {
            get { return selectedScanTemplateVM; }
            // The replacement check must run before the field is overwritten, because it compares
            // the old selection with the new one.
            set
            {
                InvokeFromCorrectThread(() =>
                 {
                     bool changedScanTemplateIsGoingToBeReplacedWithAnotherOne = isChangedSelectedScanTemplateGoingToBeSetToAnotherOne(value);

                     IsScanDeviceConnected = true;

                     selectedScanTemplateVM = value;
                     OnPropertyChanged("SelectedScanTemplateVM");

                     // A null selection changes the field and the notification but raises no
                     // template-changed event.
                     if (value != null)
                     {
                         OnSelectedScanTemplateChanged(this, new SelectedScanTemplateChangedEventArgs(value.ScanTemplateM));
                     }

                     // When a modified template is left for a different one, every changed
                     // template in the repository is restored, not only the one being left.
                     if (changedScanTemplateIsGoingToBeReplacedWithAnotherOne)
                     {
                         foreach (ScanTemplateM changedTemplate in model.ScanTemplateRepository.ScanTemplates.Where(x=>x.IsChanged))
                         {
                             changedTemplate.RestoreToPreviousVersion();
                         }
                     }

                     if (selectedScanTemplateVM != null)
                     {
                         logger.Debug(string.Format("Scan template {0} has been selected", selectedScanTemplateVM.ScanTemplateM.Name));
                     }
                     else
                     {
                         logger.Debug("Selection of scan template has been removed");
                     }

                     UpdateCommandAvailability();
                 }
                );

            }
        }
        private ScanTemplateVM selectedScanTemplateVM;

        public ScanTemplateM SelectedScanTemplate
        {
            get
            {
                if (selectedScanTemplateVM == null) return null;

                return selectedScanTemplateVM.ScanTemplateM;
            }
            // Matching is by Name, not ID. If no view model has that name, the selection becomes
            // null.
            set
            {
                if (value == null)
                {
                    SelectedScanTemplateVM = null;
                    return;
                }

                SelectedScanTemplateVM = availableScanTemplateVMs.FirstOrDefault(x => x.ScanTemplateM.Name == value.Name);
            }
        }

        /// <summary>
        /// Example: old selection "Color" with unsaved changes and new selection "Gray" gives true;
        /// "Color" again, or a null on either side, gives false.
        /// </summary>
        private bool isChangedSelectedScanTemplateGoingToBeSetToAnotherOne(ScanTemplateVM value)
        {
            bool changedTemplateIsGoingToBeReplacedWithAnotherOne =
                selectedScanTemplateVM != null
                && selectedScanTemplateVM.ScanTemplateM != null
                && selectedScanTemplateVM.ScanTemplateM.IsChanged
                && value != null
                && selectedScanTemplateVM.ScanTemplateM.Name != value.ScanTemplateM.Name;

            return changedTemplateIsGoingToBeReplacedWithAnotherOne;
        }

        public IEnumerable<ScanTemplateM> ScanTemplates
        {
            get
            {
                // A live projection over the view models, so it reflects later inserts and
                // removals.
                var result = availableScanTemplateVMs.Select(scanTemplateVM => scanTemplateVM.ScanTemplateM);
                return result;
            }
            set
            {
                InvokeFromCorrectThread(() =>
                                            {
                                                foreach (var scanTemplateM in value)
                                                {
                                                    AvailableScanTemplateVMs.Add(new ScanTemplateVM(scanTemplateM));
                                                }
                                            }
                    );
            }
        }

        private ObservableCollection<IndexTemplateM> availableIndexTemplates = new ObservableCollection<IndexTemplateM>();


        /// <summary>
        /// Unlike the scan template list, this collection is replaced as a whole, so the
        /// notification is needed for bindings to pick up the new instance.
        /// </summary>
        public ObservableCollection<IndexTemplateM> AvailableIndexTemplates
        {
            get { return availableIndexTemplates; }
            set
            {
                availableIndexTemplates = value;
                OnPropertyChanged("AvailableIndexTemplates");
            }
        }

        public IEnumerable<IndexTemplateM> IndexTemplates
        {
            get
            {
                return availableIndexTemplates;
            }
            // Copies the sequence into a new collection; a null sequence makes the
            // ObservableCollection constructor throw ArgumentNullException. Selection and the
            // readiness check follow inside the same marshalled action, so they see the new list.
            set
            {
                InvokeFromCorrectThread(() =>
                {
                    AvailableIndexTemplates = new ObservableCollection<IndexTemplateM>(value);
                    SetSelectedIndexTemplate();
                    CheckIfControlIsReady();
                }
                 );
            }
        }

        /// <summary>
        /// Set from model.LastUsedIndexTemplateID in InitializeScanTemplateControls.
        /// </summary>
        private Guid lastSelectedIndexTemplateID = Guid.Empty;

        /// <summary>
        /// An empty list leaves the current selection untouched. Otherwise the entry with the
        /// stored ConfigurationId wins, else the first entry.
        /// </summary>
        private void SetSelectedIndexTemplate()
        {
            if (AvailableIndexTemplates.Count > 0)
            {
                IndexTemplateM lastUsedIndexTemplateM = IndexTemplates.FirstOrDefault(x => x.ConfigurationId == lastSelectedIndexTemplateID);
                if (lastUsedIndexTemplateM == null)
                {
                    SelectedIndexTemplate = IndexTemplates.First();
                }
                else
                {
                    SelectedIndexTemplate = lastUsedIndexTemplateM;
                }
            }
        }

        /// <summary>
        /// Clears in place; the selected index template is not cleared and command availability is
        /// not recomputed.
        /// </summary>
        public void RemoveAllIndexTemplates()
        {
            InvokeFromCorrectThread(() =>
            {
                this.AvailableIndexTemplates.Clear();
                OnPropertyChanged("AvailableIndexTemplates");
            }
                                      );
        }

        /// <summary>
        /// Setting Initializing first lets CheckIfControlIsReady raise OnReady when the loaded
        /// event arrives. Without a target system that has a user name, nothing is requested and
        /// the state stays Initializing.
        /// </summary>
        public void LoadIndexTemplates()
        {
            CurrentViewState = ScanPreviewPageVM.ViewState.Initializing;

            UserConfig currentUserConfig = GetCurrentUserConfig.Invoke();

            if (currentUserConfig != null
                &&
                currentUserConfig.CurrentTargetSystem != null
                && !(string.IsNullOrEmpty(currentUserConfig.CurrentTargetSystem.TargetSystemId.UserName)))
            {
                indexTemplatesRetrievalM.Load(currentUserConfig.CurrentTargetSystem.TargetSystemId, currentUserConfig.CurrentTargetSystem.LicenseInfo);
            }
        }

        public IndexTemplateM SelectedIndexTemplate
        {
            get
            {
                return selectedIndexTemplate;
            }
            set
            {
                // Only the field write is marshalled; logging, command update and notification
                // follow on the caller's thread and read the field after it.
                InvokeFromCorrectThread(() =>
                {
                    selectedIndexTemplate = value;
                }
                    );

                if (selectedIndexTemplate != null)
                {
                    logger.Debug(string.Format("Index template {0} has been selected", selectedIndexTemplate.Name));
                }
                else
                {
                    logger.Debug("Selection of Index template has been removed");
                }

                UpdateCommandAvailability();
                OnPropertyChanged("SelectedIndexTemplate");
            }
        }
        private IndexTemplateM selectedIndexTemplate;

        /// <summary>
        /// Clicks during Scanning are ignored.
        /// </summary>
        private void AcquireCommandHandler(object o, EventArgs e)
        {
            if (CurrentViewState != ScanPreviewPageVM.ViewState.Scanning)
            {
                if (!CheckBasicPrerequisites())
                {
                    return;
                }

                // Only templates that are neither default nor identification templates are
                // refreshed from the target system before scanning; the refreshed copy replaces
                // the selection through the setter.
                if (!IndexTemplateM.IsDefaultTemplate(SelectedIndexTemplate.ConfigurationId) &&
                    !IndexTemplateM.IsIdentificationTemplate(SelectedIndexTemplate.ConfigurationId))
                {
                    try
                    {
                        FrameworkFacade.SwitchMouseCursor(Cursors.Wait);

                        UserConfig currentUserConfig = GetCurrentUserConfig.Invoke();

                        if (currentUserConfig != null &&
                            currentUserConfig.CurrentTargetSystem != null &&
                            !(string.IsNullOrEmpty(currentUserConfig.CurrentTargetSystem.TargetSystemId.UserName)))
                        {
                            SelectedIndexTemplate = indexTemplatesRetrievalM.GetRefreshedIndexTemplateM(
                                currentUserConfig.CurrentTargetSystem.TargetSystemId, SelectedIndexTemplate.Name, SelectedIndexTemplate.ConfigurationId);
                        }
                        else
                        {
                            // After this message the handler continues with the current,
                            // unrefreshed selection.
                            FrameworkFacade.Show(MessageBoxImage.Error, Properties.Resources.Exception_InvalidTargetSystem, Properties.Resources.MessageBoxTitle);
                        }
                    }
                    catch (ActivityMissingException)
                    {
                        var ex = new ActivityMissingBeforeScanException();
                        FrameworkFacade.Show(MessageBoxImage.Error, ex.Message, Properties.Resources.MessageBoxTitle);
                        return;
                    }
                    catch (Exception ex)
                    {
                        FrameworkFacade.Show(MessageBoxImage.Error, ex.Message, Properties.Resources.MessageBoxTitle);
                        return;
                    }
                    finally
                    {
                        // Runs on every path, including the early returns in the catch blocks.
                        FrameworkFacade.SwitchMouseCursor(null);
                    }
                }

                // The secure-scan flag is copied from the index template just before the
                // acquisition is announced.
                SelectedScanTemplate.IsSecureScan = SelectedIndexTemplate.HasCertificate;

                OnAcquisitionStarted(this, new AcquisitioStartedEventArgs(SelectedScanTemplate, SelectedIndexTemplate));

                // Sets CanClick directly, so isAcquireCommandEnabled keeps its old value until the
                // next UpdateCommandAvailability.
                acquireCommand.CanClick = false;
            }
        }

        /// <summary>
        /// Raises the cancel request and disables the button; the view state is not changed here.
        /// </summary>
        private void CancelCommandHandler(object o, EventArgs e)
        {
            OnAcquisitionCanceled(this, System.EventArgs.Empty);
            cancelCommand.CanClick = false;
        }

        /// <summary>
        /// Hidden, not Collapsed, so the hidden button keeps its layout space.
        /// </summary>
        public Visibility CancelButtonVisibility
        {
            get
            {
                bool isCancelButtonVisible = IsCancelButtonVisible();

                if (isCancelButtonVisible)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }
        }

        public Visibility ScanButtonVisibility
        {
            get
            {
                // The exact complement of the cancel button, so exactly one of the two is visible.
                bool isScanButtonVisible = !(IsCancelButtonVisible());

                if (isScanButtonVisible)
                {
                    return Visibility.Visible;
                }

                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Visible while Scanning or Cancelling.
        /// </summary>
        private bool IsCancelButtonVisible()
        {
            return CurrentViewState == ScanPreviewPageVM.ViewState.Cancelling || CurrentViewState == ScanPreviewPageVM.ViewState.Scanning;
        }

        /// <summary>
        /// Checks run in order: scan template, index template, then certificate availability for
        /// templates that have one. The first failure shows its message and returns false.
        /// </summary>
        public bool CheckBasicPrerequisites()
        {
            if (SelectedScanTemplate == null)
            {
                FrameworkFacade.Show(MessageBoxImage.Error, Properties.Resources.Error_NoScanSettingSelected,
                                          Properties.Resources.Error_NoScanSetting);
                return false;
            }

            if (SelectedIndexTemplate == null)
            {
                FrameworkFacade.Show(MessageBoxImage.Error, Properties.Resources.Error_NoStorageSettingSelected,
                                          Properties.Resources.Error_NoStorageSetting);
                return false;
            }

            if (SelectedIndexTemplate.HasCertificate &&
                    !SelectedIndexTemplate.VerifyCertificateAvailability())
            {
                FrameworkFacade.Show(MessageBoxImage.Error, Properties.Resources.Error_CertificateIsMissing, Properties.Resources.InvalidCertificate);
                return false;
            }

            return true;
        }

        #region EventListener

        /// <summary>
        /// Inserts before the first view model whose name sorts after the new one, using
        /// culture-sensitive string comparison. For example, with "A" and "C", adding "B" finds
        /// successor "C" at index 1 and inserts there, giving "A", "B", "C". The new template is
        /// then selected.
        /// </summary>
        private void ScanTemplateAddedHandler(object sender, Guid id)
        {
            InvokeFromCorrectThread(() =>
            {
                var addedTemplate = model.ScanTemplateRepository.GetTemplate(id);
                var successor = availableScanTemplateVMs.FirstOrDefault(x => x.ScanTemplateM.Name.CompareTo(addedTemplate.Name) > 0);
                var newScanTemplateVM = new ScanTemplateVM(addedTemplate);

                if (successor == null)
                {
                    this.AvailableScanTemplateVMs.Add(newScanTemplateVM);
                }
                else
                {
                    int index = this.AvailableScanTemplateVMs.IndexOf(successor);
                    this.AvailableScanTemplateVMs.Insert(index, newScanTemplateVM);
                }

                SelectedScanTemplateVM = newScanTemplateVM;
            }
            );
            // Runs after the marshalled action, on the caller's thread.
            CheckIfControlIsReady();
        }

        private void ScanTemplateRemovedHandler(object sender, Guid id)
        {
            //Must be invoked from the UI thread, because it updates the UI
            InvokeFromCorrectThread(() =>
            {
                // Single throws InvalidOperationException when no view model, or more than one,
                // has this ID.
                this.AvailableScanTemplateVMs.Remove(availableScanTemplateVMs.Single(x => x.ScanTemplateM.ID == id));
                // Selects the first remaining template, or null when the list is now empty.
                SelectedScanTemplateVM = availableScanTemplateVMs.FirstOrDefault();
            }
                                      );
        }

        #endregion
    }
}
