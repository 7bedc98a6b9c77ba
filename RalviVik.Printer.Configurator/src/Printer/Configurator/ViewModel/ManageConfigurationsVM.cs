/*
 * Holds the page that lists stored printer configurations and runs the operations on them: loading
 * and sorting the list, opening, creating, copying, deleting, activating, importing, exporting,
 * saving, saving under a new name and closing. Each operation starts from a command or a messenger
 * message. It sets Main.SettingsServiceProcessingIndicatorVisibility to Visible as a busy flag,
 * together with Main.CurrentOperation, and hands the work to MB.Load or a model's Execute with a
 * callback. That callback clears the flag, refreshes command states, and then either puts a
 * PrinterConfigurationVM into Main.CurrentConfiguration or shows a localized error. The header
 * list lives in ConfigHeaders and is rebuilt and re-sorted after each reload. Its selection is an
 * index, restored from a remembered Guid. Starting from a basket document chains a header reload,
 * a new configuration, a sample document import and PDF recognition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using GalaSoft.MvvmLight.Command;
using System.IO;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.Model.PlatformServices;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.Popups;
using System.ServiceModel;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Model.ServiceModels;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Locks;
using RalviVik.WAFServices.Exceptions;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Manages the configurations on the server and does the service calls, 
    /// message handling and so on.
    /// </summary>
    public class ManageConfigurationsVM : PageVM
    {
        #region Public members

        /// <summary>
        /// Name of the property for binding to the XAML file. Since the property
        /// can change (if a new list is set), this event has to be called
        /// from the property changer.
        /// </summary>
        public const string ConfigHeadersPropertyName = "ConfigHeaders";

        /// <summary>
        /// Constructor. Tries to get a list of all configurations on the server
        /// by calling MB.Load<GetConfigHeadersM>() and uses the callback to
        /// update the list if the operation finished with no errors.
        /// </summary>
        /// <param name="main">The MainViewModel.</param>
        public ManageConfigurationsVM(MainViewModel main)
            : base(main)
        {
            // Licenses for both product types are requested, and every license returned is added
            // to the current mode. Only a missing PrinterConfigurator license produces an error in
            // OnGotLicenses.
            List<DWProductTypes> wantedProductLicenses = new List<DWProductTypes>();
            wantedProductLicenses.Add(DWProductTypes.PrinterConfigurator);
            wantedProductLicenses.Add(DWProductTypes.CloudPrinting);

            // The license query and the header load below are both started here, each with its own
            // callback. ConfigHeaders stays empty until OnGetConfigHeadersFinished fills it.
            GetProductLicenseM model = new GetProductLicenseM(Locator.ConfigSettingsService, 
                wantedProductLicenses, OnGotLicenses);
            model.Execute();
 
            // If model.SelectedConfigGuid comes back empty, OnGetConfigHeadersFinished falls back
            // to lastOpenConfigurationGuid. That value is still Guid.Empty at this point, so the
            // first header after sorting is selected if any exist.
            MB.Load<GetConfigHeadersM>(OnGetConfigHeadersFinished, 
                Guid.Empty);
        }

        /// <summary>
        /// The header for this page.
        /// </summary>
        public string HeaderText
        {
            get 
            {
                // This text is looked up through Locator.CurrentMode rather than
                // App.Instance.Localization, so its value follows whichever mode the locator
                // currently holds.
                return Locator.CurrentMode.GetLocalizedString(
                    "DWPC_ManageConfigurations_txtHeader");
            }
        }

        /// <summary>
        /// The label for the combo box to choose the sort type.
        /// </summary>
        public string SortByComboBoxLabel
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString(
                    "DWPC_ManageConfigurations_SortByLabel");
            }
        }

        /// <summary>
        /// Private backing member for the selected index of the the sort combo box.
        /// </summary>
        private int sortBySelectedIndex;

        /// <summary>
        /// The selected sort type. 0 = Name, 1 = DateCreated 2 = Timestamp
        /// </summary>
        public int SortBySelectedIndex
        {
            get { return sortBySelectedIndex; }
            set
            {
                // The equality guard means that re-selecting the same sort field neither re-sorts
                // nor re-raises the label notifications.
                if (sortBySelectedIndex != value)
                {
                    sortBySelectedIndex = value;
                    // Both radio-button labels depend on the sort field. Name (index 0) uses the
                    // plain ascending/descending texts, and the two date fields use the
                    // oldest-first/newest-first texts. So the labels are re-raised before the list
                    // is re-sorted under the new field.
                    RaisePropertyChanged("SortDescendingRadioBtnLabel");
                    RaisePropertyChanged("SortAscendingRadioBtnLabel");
                    SortConfigHeaders();
                }
            }
        }

        /// <summary>
        /// The label for the ascending sorting radio button. 
        /// </summary>
        public string SortAscendingRadioBtnLabel
        {
            get
            {
                // Only index 0 sorts by name; indexes 1 and 2 both sort by a date, where ascending
                // means oldest first.
                if (SortBySelectedIndex == 0)  // By name
                {
                    return App.Instance.Localization.GetLocalizedString(
                        "DWPC_ManageConfigurations_SortAscending");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString(
                        "DWPC_ManageConfigurations_SortAscendingOldestFirst");
                }
            }
        }

        /// <summary>
        /// The label for the Descending sorting radio button.
        /// </summary>
        public string SortDescendingRadioBtnLabel
        {
            get 
            {
                // Descending on a date field (index 1 or 2) puts the newest entries first, which
                // is why those indexes get a different text from the name sort.
                if (SortBySelectedIndex == 0)  // By name
                {
                    return App.Instance.Localization.GetLocalizedString(
                        "DWPC_ManageConfigurations_SortDescending");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString(
                        "DWPC_ManageConfigurations_SortDescendingNewestFirst");
                }
            }
        }

        /// <summary>
        /// Private backing member for the state of the 'Sort Ascending' radio button.
        /// </summary>
        private bool sortAscendingRadioBtnChecked = true;

        /// <summary>
        /// The state of the 'Sort Ascending' radio button. Set to true for initial
        /// state so that the 'Name' sorting is active and no radio button is pressed
        /// at start.
        /// </summary>
        public bool SortAscendingRadioBtnChecked
        {
            get { return sortAscendingRadioBtnChecked; }
            set 
            {
                // Changing the flag re-sorts at once. SortConfigHeaders reads only this flag for
                // direction: true takes the ascending branch and false takes the descending one.
                if (value != sortAscendingRadioBtnChecked)
                {
                    sortAscendingRadioBtnChecked = value;
                    SortConfigHeaders();
                }
            }
        }

        /// <summary>
        /// Private backing member for the state of the 'SortDescendingRadioBtn'
        /// </summary>
        private bool sortDescendingRadioBtnChecked;

        /// <summary>
        /// The state of the 'Sort Descending' radio button. This is not used
        /// as of now. If we will need an unchecked state, this might be useful.
        /// </summary>
        public bool SortDescendingRadioBtnChecked
        {
            get { return sortDescendingRadioBtnChecked; }
            set 
            {
                if (value != sortDescendingRadioBtnChecked)
                {
                    sortDescendingRadioBtnChecked = value;
                }
            }
        }

        /// <summary>
        /// Private backing member for the observable collection; initialized to have a quick 
        /// default state.
        /// </summary>
        private BulkObservableCollection<ConfigHeaderVM> _configHeaders = 
            new BulkObservableCollection<ConfigHeaderVM>();

        /// <summary>
        /// The observable collection to which the combobox is two-way bound.
        /// Switching the whole collection isn't that good, but until now I 
        /// couldn't make it work with an explicitly declared ObservableCollection
        /// member.
        /// </summary>
        public BulkObservableCollection<ConfigHeaderVM> ConfigHeaders
        {
            get 
            { 
                return _configHeaders; 
            }
            set 
            {
                if (_configHeaders == value)
                {
                    return;
                }

                // The field is replaced before SortConfigHeaders runs, because the sort reads and
                // refills _configHeaders. The change notification is raised last, so bindings
                // receive an already ordered collection.
                _configHeaders = value;
                SortConfigHeaders();
                RaisePropertyChanged(ConfigHeadersPropertyName);
            }
        }

        /// <summary>
        /// Sorts the ConfigHeaders list by name, date created or modified 
        /// (newest first or oldest first). 
        /// </summary>
        private void SortConfigHeaders()
        {
            // The field comes from SortBySelectedIndex: 0 sorts by Model.Name, 1 by
            // Model.DateCreated and 2 by Model.Timestamp. Direction comes solely from
            // SortAscendingRadioBtnChecked.
            bool ascending = this.SortAscendingRadioBtnChecked;
            int sortBy = this.SortBySelectedIndex;

            IEnumerable<ConfigHeaderVM> sortedConfigHeaders = null;

            if (ascending)
            {
                switch (sortBy)
                {
                    case 0:
                        // LINQ orderby keeps items with equal keys in their current order. Headers
                        // with the same name or date therefore keep their relative positions
                        // across repeated sorts.
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.Name
                                              select cfgHdr;
                        break;
                    case 1:
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.DateCreated
                                              select cfgHdr;
                        break;
                    case 2:
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.Timestamp
                                              select cfgHdr;
                        break;
                }
            }
            else
            {
                switch (sortBy)
                {
                    case 0:
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.Name descending
                                              select cfgHdr;
                        break;
                    case 1:
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.DateCreated descending
                                              select cfgHdr;
                        break;
                    case 2:
                        sortedConfigHeaders = from ConfigHeaderVM cfgHdr in _configHeaders
                                              orderby cfgHdr.Model.Timestamp descending
                                              select cfgHdr;
                        break;
                }
            }

            // The selected header is captured by reference before the collection is emptied. After
            // reordering, the stored index would point at a different item.
            ConfigHeaderVM cfgHeaderVM = this.SelectedConfigHeader;
            // The query is lazy and enumerates _configHeaders itself, so its results must be
            // copied into a separate list before Clear. Clearing first would leave the query
            // nothing to enumerate and the page would end up empty.
            List<ConfigHeaderVM> cfgHeadersList = new List<ConfigHeaderVM>();
            foreach (ConfigHeaderVM cfgHeader in sortedConfigHeaders)
            {
                cfgHeadersList.Add(cfgHeader);
            }
            // The collection instance is kept, so bindings stay attached to the same object; only
            // its contents are swapped for the sorted copy.
            ConfigHeaders.Clear();
            this.ConfigHeaders.AddRange(cfgHeadersList);

            // Example: with [A, B, C] and A selected at index 0, switching to descending gives [C,
            // B, A], and A is reselected at index 2. If nothing was selected, the header is null,
            // it is not found, and the index is left as it was.
            SelectConfigHeader(cfgHeaderVM);
        }

        /// <summary>
        /// Gets the index of the specified ConfigHeaderVM in the ConfigHeaders
        /// ObservableCollection.
        /// </summary>
        /// <param name="configHeaderVM">The config header to find.</param>
        /// <returns>The index of the configHeaderVM.</returns>
        private int GetConfigHeaderIndex(ConfigHeaderVM configHeaderVM)
        {
            // Matching is by reference, so a different instance with the same data is not found.
            // The result -1 also covers a null argument and an empty list.
            int index = -1;
            if (configHeaderVM != null && ConfigHeaders.Count > 0)
            {
                for (int i = 0; i < ConfigHeaders.Count; i++)
                {
                    if (ConfigHeaders[i] == configHeaderVM)
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Selects the given configHeaderVM in the ConfigHeaders list by changing the 
        /// SelectedConfigHeaderIndex property (if the header is found in the collection).
        /// <param name="configHeaderVM">The ConfigHeaderVM to select.</param>
        /// </summary>
        private void SelectConfigHeader(ConfigHeaderVM configHeaderVM)
        {   
            // Only a header that is actually in the list changes the selection. A missing header
            // leaves SelectedConfigHeaderIndex untouched and raises no notification.
            int index = GetConfigHeaderIndex(configHeaderVM);
            if (index >= 0)
            {
                SelectedConfigHeaderIndex = index;
            }
        }

        /// <summary>
        /// Gets the selected configuration header.
        /// </summary>
        public ConfigHeaderVM SelectedConfigHeader
        {
            get
            {
                ConfigHeaderVM selectedConfigHeader = null;
                // Returns null for -1 or for any index outside the current list. Callers get null
                // whenever nothing is selected or the list has shrunk below the stored index.
                if (this.SelectedConfigHeaderIndex >= 0
                    && this.SelectedConfigHeaderIndex < ConfigHeaders.Count)
                {
                    selectedConfigHeader = ConfigHeaders[this.SelectedConfigHeaderIndex];
                }
                return selectedConfigHeader;
            }
        }

        /// <summary>
        /// Private backing member for the selected configuration header index.
        /// </summary>
        private Int32 selectedConfigHeaderIndex = -1;

        /// <summary>
        /// Gets or sets the index of the selected configuration header.
        /// </summary>
        public Int32 SelectedConfigHeaderIndex
        {
            get { return selectedConfigHeaderIndex; }
            set
            {
                if (selectedConfigHeaderIndex != value)
                {
                    // Values past the end are clamped to the last index. With 5 headers, setting 7
                    // stores 4. With an empty list, any value of 0 or more becomes -1. Values
                    // below Count are stored unchanged.
                    if (value < ConfigHeaders.Count)
                    {
                        selectedConfigHeaderIndex = value;
                    }
                    else
                    {
                        selectedConfigHeaderIndex = ConfigHeaders.Count - 1;
                    }
                    // SelectedConfigVisibility is derived from the index, so it is re-raised
                    // together with it.
                    this.RaisePropertyChanged("SelectedConfigHeaderIndex");
                    this.RaisePropertyChanged("SelectedConfigVisibility");
                }
            }
        }

        /// <summary>
        /// Visible if a configuration header is selected, otherwise collapsed.
        /// </summary>
        public Visibility SelectedConfigVisibility
        {
            get
            {
                // Only the sign of the index counts; -1 is the unselected state used throughout
                // this class.
                if (this.SelectedConfigHeaderIndex >= 0)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// This overload matches on Model.Guid instead of by reference, which lets a selection
        /// survive a rebuild of the list from fresh header objects. It returns -1 when no header
        /// has that id.
        /// </summary>
        protected Int32 GetConfigHeaderIndex(Guid configId)
        {
            ConfigHeaderVM vm;
            int result = -1;
            for (int i = 0; i < ConfigHeaders.Count; i++)
            {
                vm = ConfigHeaders[i];
                if (vm.Model.Guid == configId)
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        protected override void OnNavigatedOut(NavigationEventArgs navigationEventArgs)
        {
            base.OnNavigatedOut(navigationEventArgs);
            Locator.StopWaitingForPlatform();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Re-entering the page restores the selection. If a configuration was remembered and
            // is still listed, its header is selected. If nothing was remembered, the first header
            // is selected. If a remembered id is no longer listed, the previous index stays.
            if (this.ConfigHeaders != null && this.ConfigHeaders.Count > 0)
            {
                if (lastOpenConfigurationGuid != Guid.Empty)
                {
                    int index = this.GetConfigHeaderIndex(lastOpenConfigurationGuid);
                    if (index >= 0)
                    {
                        this.SelectedConfigHeaderIndex = index;
                    }
                }
                else
                {
                    this.SelectedConfigHeaderIndex = 0;
                }
            }
        }
        
        private void OnGotLicenses(GetProductLicenseResult result)
        {
            // Licenses are added only when the call succeeded and returned a list. The check below
            // still runs after a failed call, and whatever ValidLicenseFound returns then decides
            // whether the error bar appears.
            if (result.Error == null && result.AvailableLicenses != null)
            {
                foreach (var license in result.AvailableLicenses)
                {
                    Locator.CurrentMode.AddLicense(license);
                }
            }

            // A missing PrinterConfigurator license is reported in Main's error bar, with the
            // product type name inserted into the localized text, rather than in a dialog.
            if (!result.ValidLicenseFound(DWProductTypes.PrinterConfigurator))
            {
                Main.CurrentError = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_NoLicenseFound", DWProductTypes.PrinterConfigurator.ToString());
                Main.CurrentErrorVisibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Callback that gets a configuration, adds a sample doc to it
        /// from the Basket and displays it in the configuration overlay.
        /// </summary>
        /// <param name="model"></param>
        private void OnCreateConfigForBasketDocCompleted(GetNewConfigM model)
        {
            // This is the basket start flow: a new configuration was created for the basket
            // document. Its Guid is remembered, so later list reloads and navigation reselect it.
            if (!model.HasError)
            {
                lastOpenConfigurationGuid = model.Configuration.Header.Guid;

                // The basket and document ids select the sample document added to the new
                // configuration. OnBasketDocumentCompleted later reads Configuration and
                // PCAssignmentModel from result.GetConfigModel to build the view model.
                AddSampleDocFromBasketModel addModel = new AddSampleDocFromBasketModel(
                    Locator.DocRenderingService,
                    model.Configuration, 
                    App.Instance.BasketID, 
                    App.Instance.DocID, 
                    model, 
                    Constants.DocumentThumbnailSize, 
                    OnBasketDocumentCompleted);
                
                addModel.Execute();
            }
            else
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    // The processing message opened by OnGetConfigHeadersFinished is closed here,
                    // because OnBasketDocumentCompleted, which closes it on the success path, is
                    // never started on this path.
                    Locator.DialogService.CloseProcessingMessage(processinId);

                    string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Info_NoTargetAvailable_mainMsg");
                    string secondMsg = "";

                    // NoDialogsException gets its own secondary text. Any other error shows the
                    // model's message, followed by two line breaks when that message is non-empty,
                    // and then a hint text that has the localized caption of the New button
                    // inserted.
                    if (model.LastError is NoDialogsException)
                    {
                        secondMsg = App.Instance.Localization.GetLocalizedString 
                        ("DWPC_Info_NoTargetAvailable_secMsg");
                    }
                    else
                    {
                        secondMsg = model.ErrorMsg;
                        if (!String.IsNullOrEmpty(secondMsg))
                            secondMsg += "\n\n";

                        String newBtn = App.Instance.Localization.GetLocalizedString ("DWPC_MainPage_btnNew");
                        secondMsg += App.Instance.Localization.GetLocalizedString ("DWPC_ErrorMsg_CouldNotCreateConfigFromBasketDoc", newBtn);
                    }

                    Locator.DialogService.ShowError(App.Instance.Localization.
                        GetLocalizedString("DWPC_Dialogs_Error"),
                        mainMsg, secondMsg,
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk"),
                        null);
                }
                else
                {
                    // Without a dialog service only the raw model error message is shown.
                    DWMessageBox.Show(model.ErrorMsg);
                }
            }

            // Both ids are cleared on success and on failure. On success their values were already
            // passed as arguments, and strings are immutable, so clearing the properties does not
            // change what the running model received.
            App.Instance.DocID = String.Empty;
            App.Instance.BasketID = String.Empty;
        }

        private void OnBasketDocumentCompleted(AddDocFromBasketArgs result)
        {
            // Kill waiting indicator after processing finished.
            Deployment.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // The close action is queued first, and the dispatcher runs queued actions of
                    // equal priority in order. The processing message therefore disappears before
                    // the error dialog or the new configuration appears.
                    Locator.DialogService.CloseProcessingMessage(processinId);
                }));

            if (result.Error != null)
            {
                // Dialogs and view-model updates are queued on the UI dispatcher instead of
                // running on the callback's thread.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    MessageHelper.ShowServiceError(result);
                });
                return;
            }

            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                PrinterConfigurationVM cfg = new PrinterConfigurationVM(
                    result.GetConfigModel.Configuration, 
                    result.GetConfigModel.PCAssignmentModel);

                Main.CurrentConfiguration = cfg;
                // A configuration built from a basket document exists only on the client.
                // NeverSavedToServer makes its first save a non-overwriting one and makes closing
                // it ask for confirmation.
                Main.CurrentConfiguration.NeverSavedToServer = true;

                // The sample document's bytes go to recognition with updateMetadata true, so the
                // description is added to the PDF as documented on OpenPdfForRecognition.
                this.OpenPdfForRecognition(result.NewSampleDocument.Data, true);

                Main.RaiseCanExecuteChangedForAllCommands();
                RaiseCanExecuteChangedForAllCommands();
            });
        }

        /// <summary>
        /// Opens the pdf in the recognition service and updates the doc sep container page.
        /// </summary>
        /// <param name="updateMetadata" type="bool">
        ///     <para>True: Adds the description to the PDF document.</para>
        ///     <para>False: Does not change the document.</para>
        /// </param>
        private void OpenPdfForRecognition(Byte[] pdfData, bool updateMetadata)
        {
            // The recognition indicator is shown through the dispatcher, while the open request
            // itself is started on the calling thread. OnPdfOpenedForRecognition hides the
            // indicator again.
            Deployment.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
            }));

            OpenPdfWithMetadataModel openModel = new OpenPdfWithMetadataModel(Locator.RecognitionService, 
                pdfData, updateMetadata, false, OnPdfOpenedForRecognition);
            openModel.Execute();
        }

        private void OnPdfOpenedForRecognition(OpenPdfWithMetadataResult result)
        {
            // The indicator is hidden for both success and failure before the result is checked.
            Deployment.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            }));

            // Only failures are reported; a successful open needs nothing further here.
            if (result.Error != null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    MessageHelper.ShowServiceError(result);
                });
            }

            return;
        }

        /// <summary>
        /// Id returned by ShowProcessingMessage when the basket flow starts. Both the failure path
        /// of OnCreateConfigForBasketDocCompleted and OnBasketDocumentCompleted close that message
        /// through it. It stays Guid.Empty until the flow starts.
        /// </summary>
        private Guid processinId = Guid.Empty;

        /// <summary>
        /// Guid of the configuration most recently opened, created, copied, created from a basket
        /// document or saved under a new name. OnGetConfigHeadersFinished and OnNavigatedTo use it
        /// to reselect that header. Closing a configuration does not reset it.
        /// </summary>
        private Guid lastOpenConfigurationGuid = Guid.Empty;

        #endregion

        #region Commands

        /// <summary>
        /// RelayCommand for getting a list of all configurations on the server.
        /// </summary>
        public RelayCommand<Nullable<Guid>> OpenConfigurationCmd { get; private set; }

        /// <summary>
        /// RelayCommand for copying a configuration on the server.
        /// </summary>
        public RelayCommand<Nullable<Guid>> CopyConfigurationCmd { get; private set; }

        /// <summary>
        /// RelayCommand for deleting a configuration on the server.
        /// </summary>
        public RelayCommand<Nullable<Guid>> DeleteConfigurationCmd { get; private set; }

        /// <summary>
        /// RelayCommand for getting a list of all configurations on the server.
        /// </summary>
        public RelayCommand GetConfigurationsCmd { get; private set; }

        /// <summary>
        /// Initializes the commands for this ViewModel.
        /// </summary>
        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            // The three item commands share one enablement rule: no configuration open, a
            // non-empty id, and no settings call running. GetConfigurationsCmd uses the same rule
            // without the id.
            OpenConfigurationCmd = new RelayCommand<Nullable<Guid>>(OpenConfiguration,
                CanOpenConfiguration);
            CopyConfigurationCmd = new RelayCommand<Nullable<Guid>>(CopyConfiguration,
                CanCopyConfiguration);
            DeleteConfigurationCmd = new RelayCommand<Nullable<Guid>>(DeleteConfiguration,
                CanDeleteConfiguration);
            GetConfigurationsCmd = new RelayCommand(GetConfigurations, CanGetConfigurations);
        }

        protected override void RegisterForMessages()
        {
            // Each registration below has a matching Unregister in Cleanup. A handler added here
            // without one would stay attached to Messenger.Default after this view model is
            // cleaned up.
            base.RegisterForMessages();

            Messenger.Default.Register<Object>(this, MessageToken.SaveCurrentConfiguration, OnSaveCurrentConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.SaveCurrentConfigurationAs, OnSaveCurrentConfigurationAs);
            Messenger.Default.Register<Object>(this, MessageToken.CloseCurrentConfiguration, OnCloseCurrentConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.SaveAndCloseCurrentConfiguration, OnSaveAndCloseCurrentConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.CreateNewConfiguration, OnCreateNewConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.ImportConfiguration, OnImportConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.ExportConfiguration, OnExportConfiguration);
            Messenger.Default.Register<Object>(this, MessageToken.CancelCurrentConfiguration, OnCancelConfiguration);
            Messenger.Default.Register<ConfigHeaderVM>(this, MessageToken.GetConfiguration, OnGetConfiguration);
            // This registration has no token, so it receives ActivateConfigEventArgs messages sent
            // without a token rather than under a MessageToken value.
            Messenger.Default.Register<ActivateConfigEventArgs>(this, OnActivateConfiguration);
        }

        public override void Cleanup()
        {
            // The handlers are removed one by one, mirroring RegisterForMessages, before
            // base.Cleanup runs. Each one must be the same method group that was registered.
            Messenger.Default.Unregister<Object>(this, OnSaveCurrentConfiguration);
            Messenger.Default.Unregister<Object>(this, OnSaveCurrentConfigurationAs);
            Messenger.Default.Unregister<Object>(this, OnCloseCurrentConfiguration);
            Messenger.Default.Unregister<Object>(this, OnSaveAndCloseCurrentConfiguration);
            Messenger.Default.Unregister<Object>(this, OnCreateNewConfiguration);
            Messenger.Default.Unregister<Object>(this, OnImportConfiguration);
            Messenger.Default.Unregister<Object>(this, OnExportConfiguration);
            Messenger.Default.Unregister<Object>(this, OnCancelConfiguration);
            Messenger.Default.Unregister<ConfigHeaderVM>(this, OnGetConfiguration);
            Messenger.Default.Unregister<ActivateConfigEventArgs>(this, OnActivateConfiguration);
            base.Cleanup();
        }

        /// <summary>
        /// Raises ICommand.CanExecuteChanged for all commands in this ViewModel
        /// and calls RaiseCanExecutedChangedForAllCommands for all commands
        /// in the MainViewModel.
        /// </summary>
        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // Raising CanExecuteChanged makes bound controls query CanOpenConfiguration and the
            // other Can methods again. Those methods read the busy flag and
            // Main.CurrentConfiguration, so this follows every change to either.
            this.OpenConfigurationCmd.RaiseCanExecuteChanged();
            this.DeleteConfigurationCmd.RaiseCanExecuteChanged();
            this.CopyConfigurationCmd.RaiseCanExecuteChanged();
            this.GetConfigurationsCmd.RaiseCanExecuteChanged();
            Main.RaiseCanExecuteChangedForAllCommands();
        }

        #region ActivateConfiguration

        /// <summary>
        /// Private backing member for CanActivateConfiguration.
        /// </summary>
        private Boolean canActivateConfiguration = true;

        public Boolean CanActivateConfiguration
        {
            // This property has no equality guard, so every assignment raises the notification,
            // even when the value is unchanged.
            get { return canActivateConfiguration; }
            set
            {
                canActivateConfiguration = value;
                this.RaisePropertyChanged("CanActivateConfiguration");
            }
        }

        /// <summary>
        /// Activates the configuration.
        /// </summary>
        /// <param name="args">The configuration to activate/deactivate.</param>
        public void OnActivateConfiguration(ActivateConfigEventArgs args)
        {
            // The error bar is cleared first, so a message from an earlier action is not left next
            // to the new attempt.
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;

            // A request arriving while any settings call runs is ignored without feedback.
            // CanActivateConfiguration goes false until OnConfigurationActivated resets it.
            if (Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.EditConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                this.RaiseCanExecuteChangedForAllCommands();
                this.CanActivateConfiguration = false;

                // The request carries the header view model and the wanted state. The result hands
                // both back as HeaderVM and Activate, for the list refresh and for choosing the
                // message text.
                ActivateConfigM m = new ActivateConfigM(
                    Locator.ConfigSettingsService, args.HeaderVM, 
                    args.Activate, OnConfigurationActivated);
                m.Execute();
            }
        }

        private void OnConfigurationActivated(ActivateConfigResult result)
        {
            // The busy state and the activation flag are reset before the result is inspected, so
            // the page is not left busy after a failure.
            this.CanActivateConfiguration = true;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            Main.CurrentOperation = PCOperation.None;
            this.RaiseCanExecuteChangedForAllCommands();

            if (result.Error != null)
            {
                // The selected header raises all its properties so that bound controls read again
                // the values it still holds after the failed change.
                this.SelectedConfigHeader.RaiseAllPropertiesChanged();

                // When the configuration no longer exists, the list is first rebuilt from the
                // headers the result carries, and then the error is shown.
                if (result.Error is ConfigurationNotFoundException)
                {
                    this.RefreshConfigHeaders(result.ConfigHeaders, result.HeaderVM.Model.Guid);
                }

                String mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                String secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_ConfigActivationFailed");
                String additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_ConfigActivationFailedSec");

                // A failed deactivation swaps both texts. A reason is then appended after a blank
                // line: locked by another user, deleted by another user, or the raw exception
                // message.
                if (!result.Activate)
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_ConfigDeactivationFailed");
                    additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_ConfigDeactivationFailedSec");
                }

                String btnCaption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                if (result.Error is ConfigurationLockedException)
                {
                    additionalInfo += "\n\n" + App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigLockedByOtherUser");
                }
                else if (result.Error is ConfigurationNotFoundException)
                {
                    additionalInfo += "\n\n" + App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigDeletedByOtherUser");
                }
                else
                {
                    additionalInfo += "\n\n" + result.Error.Message;
                }

                Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
            }
            else
            {
                // On success the list is rebuilt from result.ConfigHeaders, and the activated
                // header is reselected by Guid because the old header objects are replaced.
                this.RefreshConfigHeaders(result.ConfigHeaders, result.HeaderVM.Model.Guid);
            }
        }

        private void RefreshConfigHeaders(IEnumerable<PrinterConfigurationHeader> newHeaders, Guid selectGuid)
        {
            // The rebuild clears the list, wraps each header in a ConfigHeaderVM with the mode's
            // activity types, adds them all, sorts, and then selects by Guid or falls back to
            // index 0. An empty header list leaves the selection unchanged.
            this.ConfigHeaders.Clear();
            List<ConfigHeaderVM> cfgHdrLists = new List<ConfigHeaderVM>();

            foreach (PrinterConfigurationHeader header in newHeaders)
            {
                cfgHdrLists.Add(new ConfigHeaderVM(header, Locator.CurrentMode.Config.ActivityTypesShownInOverview));
            }

            this.ConfigHeaders.AddRange(cfgHdrLists);
            this.SortConfigHeaders();

            // The lookup comes after sorting, because only an index in the final order is
            // meaningful. Example: if the activated header ends up third, index 2 is selected.
            int index = this.GetConfigHeaderIndex(selectGuid);
            if (index >= 0)
            {
                this.SelectedConfigHeaderIndex = index;
            }
            else if (this.ConfigHeaders.Count > 0)
            {
                this.SelectedConfigHeaderIndex = 0;
            }

            RaisePropertyChanged(ConfigHeadersPropertyName);
            Main.RaiseCanExecuteChangedForAllCommands();
            RaiseCanExecuteChangedForAllCommands();
        }
        #endregion

        #region OpenConfiguration

        /// <summary>
        /// Gets a specified configuration from the server and sets it as the 
        /// current configuration of the application.
        /// </summary>
        /// <param name="vm"></param>
        public void OnGetConfiguration(ConfigHeaderVM vm)
        {
            // This runs through MessageToken.GetConfiguration with a header view model. Unlike
            // OpenConfiguration, it takes both the id and the source type from that header rather
            // than from the selection.
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;

            if (Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.OpenConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                this.RaiseCanExecuteChangedForAllCommands();
                MB.Load<GetConfigM>(OnGetConfigurationFinished, vm.Model.Guid, vm.Model.SourceType);
            }
        }

        /// <summary>
        /// Checks whether the open command is enabled. 
        /// </summary>
        /// <param name="configId">
        /// The id to open.
        /// </param>
        /// <returns>
        /// The result.
        /// </returns>
        public Boolean CanOpenConfiguration(Nullable<Guid> configId)
        {
            // Three conditions gate the busy check: no configuration open, an id present, and that
            // id not empty. Example: a null id gives false, and an open configuration gives false
            // whatever the id.
            if (Main.CurrentConfiguration == null
                && configId.HasValue
                && (configId != Guid.Empty)) // Only enable 'open' if a configuration is selected.
            {
                return !(Main.SettingsServiceProcessingIndicatorVisibility == Visibility.Visible);
            }
            return false;
        }
        private void OpenConfiguration(Nullable<Guid> configId)
        {
            if (Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.OpenConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();
                // The id comes from the command parameter but the source type comes from
                // SelectedConfigHeader, so the parameter is expected to be the selected header's
                // id.
                MB.Load<GetConfigM>(OnGetConfigurationFinished, configId, 
                                    this.SelectedConfigHeader.Model.SourceType);
            }
        }

        private void OnGetConfigurationFinished(GetConfigM model)
        {
            // The busy state is cleared on success and failure alike before the result is
            // examined.
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            Main.CurrentOperation = PCOperation.None;
            RaiseCanExecuteChangedForAllCommands();

            if (!model.HasError)
            {
                // The loaded id is remembered, so after this configuration is closed and the list
                // reloads, the selection returns to it.
                lastOpenConfigurationGuid = model.ConfigId;

                Main.CurrentConfiguration = new PrinterConfigurationVM(
                    model.Configuration, model.PCAssignmentModel);
                // Dialog and FileCabinet from the load result are attached to the new view model
                // right after it is installed in Main.
                Main.CurrentConfiguration.Dialog = model.Dialog;
                Main.CurrentConfiguration.FileCabinet = model.FileCabinet;

                Main.RaiseCanExecuteChangedForAllCommands();
                RaiseCanExecuteChangedForAllCommands();
                // A loaded configuration already exists on the server, so NeverSavedToServer false
                // makes plain saves overwrite it.
                Main.CurrentConfiguration.NeverSavedToServer = false;
            }
            else
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    // A load failure shows one generic not-available text. model.ErrorMsg is used
                    // only when there is no dialog service.
                    Locator.DialogService.ShowError(App.Instance.Localization.
                        GetLocalizedString("DWPC_Dialogs_Error"),
                        App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigNotAvailable"),
                        "",
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk"),
                        null);
                }
                else
                {
                    DWMessageBox.Show(model.ErrorMsg);
                }
            }
        }
        #endregion

        #region SaveConfiguration

        /// <summary>
        /// Saves and closes the current configuration.
        /// </summary>
        /// <param name="dummy">A dummy parameter to call the method from the messenger.</param>
        private void OnSaveAndCloseCurrentConfiguration(Object dummy)
        {
            // Nothing happens when no configuration is open or a settings call is already running.
            if (Main.CurrentConfiguration != null
                && Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.SaveConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();

                // Overwrite is true only for configurations loaded from the server. New, copied,
                // imported and basket configurations carry NeverSavedToServer true and are saved
                // without overwriting.
                Boolean overwrite = !Main.CurrentConfiguration.NeverSavedToServer;

                // The save parameters are packed into a SaveConfigM so they can pass through
                // UpdateTargetDialog. In target mode (SelectedNavIndex 1) that call invokes
                // ReadyForSaveAndClose when finished; otherwise the continuation is called
                // directly.
                SaveConfigM saveCfgModel = new SaveConfigM(Main.CurrentConfiguration.Model, 
                    null, Main.CurrentConfiguration.PermissionsModel, overwrite);

                // Update dialog on document if target mode is chosen.
                if (Main.SelectedNavIndex == 1)
                {
                    // only used in Target mode
                    // this method updates the target dialog
                    // and calls callback when finished
                    Locator.General.UpdateTargetDialog(ReadyForSaveAndClose, saveCfgModel);
                }
                else
                {
                    ReadyForSaveAndClose(saveCfgModel);
                }
            }
        }

        private void ReadyForSaveAndClose(SaveConfigM saveCfgModel)
        {
            // The before-save operations and clearing the permission configuration id run just
            // before the request. The request reuses the packed Configuration, PCAssignmentModel
            // and Overwrite values, with null as the second argument.
            Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
            Main.Locator.Permissions.ClearPermissionCurrentConfigID();
            this.MB.Load<SaveConfigM>(this.OnSaveAndCloseConfigurationFinished,
                saveCfgModel.Configuration,
                null,
                saveCfgModel.PCAssignmentModel,
                saveCfgModel.Overwrite);
        }

        private void OnSaveAndCloseConfigurationFinished(SaveConfigM model)
        {
            // The busy state is cleared first, so the GetConfigurations call below is not skipped
            // by its own busy check.
            Main.CurrentOperation = PCOperation.None;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            RaiseCanExecuteChangedForAllCommands();

            if (model.LastError == null)
            {
                // The list reload is started before the close. GetConfigurations sends the
                // selected header's Guid, so that header is selected again once the reload
                // finishes.
                this.GetConfigurations();
                this.CloseCurrentConfiguration();
            }
            else
            {
                // A duplicate name can arrive as a typed exception or as a plain FaultException,
                // and the latter is recognised only by the English text "already exists". Other
                // errors are shown as a general save error and the configuration stays open.
                if (model.LastError is DuplicateConfigNameException
                    || (model.LastError is FaultException && model.LastError.Message.Contains("already exists")))
                {
                    // The secondary text is formatted with the name that was rejected.
                    String secondMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_DuplicateNamesSecondary",
                        model.Configuration.Header.Name);

                    // The save dialog is prefilled with the rejected name. Applying sets new
                    // identifiers under the entered name and saves again without overwrite, with
                    // this same method as callback, so a further duplicate reopens the dialog.
                    // Declining closes the configuration without saving it.
                    Locator.DialogService.ShowSaveDialog(new SaveDialogVM(delegate(SaveDialogVM vm)
                    {
                        if (vm.ApplyChanges)
                        {
                            String name = vm.Name;
                            Main.CurrentConfiguration.Model.SetNewIdentifiers(name);
                            Boolean overwrite = false;
                            Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
                            MB.Load<SaveConfigM>(OnSaveAndCloseConfigurationFinished,
                                Main.CurrentConfiguration.Model,
                                null,
                                Main.CurrentConfiguration.PermissionsModel,
                                overwrite);
                            
                        }
                        else
                        {
                            this.CloseCurrentConfiguration();
                        }
                    }, Main.CurrentConfiguration.Model.Header.Name, secondMsg));
                }
                else
                {
                    ShowSaveError(model);
                }
            }
        }

        /// <summary>
        /// Closes the current configuration.
        /// </summary>
        /// <param name="dummy"></param>
        private void OnCloseCurrentConfiguration(Object dummy)
        {
            String confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
            String message = App.Instance.Localization.GetLocalizedString ("DWPC_ConfirmMsg_SaveChanges");
            String secMessage = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsgSec_SaveChanges");
            String btnYes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
            String btnNo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
            String btnCancel = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnCancel");

            // Remove empty rules, might not have been removed in
            // OnClickSave because it was called indirectly
            // by OnCloseCurrentConfiguration (e.g. by changing the selected file
            // in the listbox, by editing and then clicking on another configuration).
            if (Locator.Separation != null)
            {
                Locator.Separation.SeparateActConfig.RemoveEmptySeparationRules ();
            }

            // A prompt appears when there are content changes, permission changes, or the
            // configuration has never reached the server. Only Yes and No captions are supplied,
            // and an empty string is passed as the third caption.
            if (Main.CurrentConfiguration.IsConfigurationChanged 
                || Main.CurrentConfiguration.NeverSavedToServer 
                || Main.CurrentConfiguration.PermissionsModel.ArePersmissionsChanged)
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    Locator.DialogService.ShowConfirmation(confMessage, message, secMessage, btnYes, btnNo, "", OnSaveAndCloseConfirmationClosed);
                }
                else
                {
                    throw new Exception("DialogService not available. Cannot show confirmation dialog.");
                }
            }
            else
            {
                CloseCurrentConfiguration();
            }

            // The thumbnail cache and the start page indicator are reset right after the prompt is
            // requested. They do not wait for the answer that OnSaveAndCloseConfirmationClosed
            // receives.
            Locator.Overlay.ClearThumbnailsCache();

            Locator.General.SetStartPageIndicator();
        }

        /// <summary>
        /// Cancels the current configuration.
        /// </summary>
        /// <param name="dummy"></param>
        private void OnCancelConfiguration(Object dummy)
        {
            // Cancelling closes the configuration at once, without a prompt and without saving.
            CloseCurrentConfiguration();
        }

        /// <summary>
        /// Method to be used when confirm dialog is closed.
        /// If the user chose 'Yes', the configuration is saved and closed;
        /// if the user chose 'No', it is closed without saving.
        /// </summary>
        /// <param name="args">The arguments containing the user's answer.
        /// </param>
        public void OnSaveAndCloseConfirmationClosed(INotificationMessageArgs args)
        {
            // Yes goes through the regular save-and-close path, including its busy check and
            // target dialog update. A result other than Yes or No leaves the configuration open.
            if (args.DialogResult == NotificationWindowButtonType.Yes)
            {
                OnSaveAndCloseCurrentConfiguration(null);
            }
            else if (args.DialogResult == NotificationWindowButtonType.No)
            {
                CloseCurrentConfiguration();
            }
        }

        private void CloseCurrentConfiguration()
        {
            // CloseConfigM receives the current configuration. Only its callback sets
            // Main.CurrentConfiguration to null, after which the list commands can be enabled,
            // since their Can checks require that no configuration is open.
            this.MB.Load<CloseConfigM>((CloseConfigM e) =>
            {
                Main.CurrentConfiguration = null;
                Main.RaiseCanExecuteChangedForAllCommands();
                this.RaiseCanExecuteChangedForAllCommands();
            }, Main.CurrentConfiguration);
        }
        #endregion

        #region NewConfiguration

        private void OnCreateNewConfiguration(Object dummy)
        {
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;
            String confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
            String message = App.Instance.Localization.GetLocalizedString ("DWPC_ConfirmMsg_SaveChanges");
            String secMessage = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsgSec_SaveChanges");
            String btnYes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
            String btnNo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
            String btnCancel = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnCancel");

            // Only IsConfigurationChanged triggers the prompt here, so a never-saved but unchanged
            // configuration is replaced without asking. This prompt offers Yes, No and Cancel.
            if (Main.CurrentConfiguration != null && Main.CurrentConfiguration.IsConfigurationChanged)
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    Locator.DialogService.ShowConfirmation(confMessage, message, secMessage, btnYes, btnNo, btnCancel, OnSaveAndNewConfirmationClosed);
                }
                else
                {
                    throw new Exception("DialogService is not available. Cannot show confirmation.");

                }
            }
            else
            {
                // Without pending changes, a new configuration is requested directly, behind the
                // same busy check as the other operations.
                if (Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
                {
                    Main.CurrentOperation = PCOperation.CreateConfig;
                    Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                    RaiseCanExecuteChangedForAllCommands();
                    MB.Load<GetNewConfigM>(OnGetNewConfigurationFinished);
                }
            }
        }

        /// <summary>
        /// Method to be used when confirm dialog is closed.
        /// If the user chose 'Yes', the current configuration is saved before
        /// the new one is created; if 'No', the new one is created without saving.
        /// </summary>
        /// <param name="args">The arguments containing the user's answer.
        /// </param>
        public void OnSaveAndNewConfirmationClosed(INotificationMessageArgs args)
        {
            if (args.DialogResult == NotificationWindowButtonType.Yes)
            {
                // Yes saves first, and OnSaveAndNewConfigurationFinished creates the new
                // configuration only after a successful save. No requests the new configuration at
                // once. Cancel does nothing.
                Boolean overwrite = !Main.CurrentConfiguration.NeverSavedToServer;

                Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
                this.MB.Load<SaveConfigM>(this.OnSaveAndNewConfigurationFinished,
                    Main.CurrentConfiguration.Model,
                    null,
                    Main.CurrentConfiguration.PermissionsModel,
                    overwrite);
            }
            else if (args.DialogResult == NotificationWindowButtonType.No)
            {
                this.MB.Load<GetNewConfigM>(this.OnGetNewConfigurationFinished);
            }
        }

        /// <summary>
        /// Shows a general save error for a save that failed for another reason than a duplicate name.
        /// </summary>
        private void ShowSaveError(SaveConfigM model)
        {
            // This method is shared by the save-and-close and save-and-new paths for errors other
            // than duplicate names. The main text names the configuration and the detail is the
            // raw exception message.
            Locator.DialogService.ShowError(
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error"),
                App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_SaveConfig",
                    model.Configuration.Header.Name),
                model.LastError.Message,
                App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk"));
        }

        private void OnSaveAndNewConfigurationFinished(SaveConfigM model)
        {
            if (model.LastError == null)
            {
                // On success the list reload, the close and the request for the new configuration
                // are started back to back, each with its own callback.
                this.GetConfigurations();
                this.CloseCurrentConfiguration();
                this.MB.Load<GetNewConfigM>(this.OnGetNewConfigurationFinished);
            }
            else
            {
                // Duplicate names get their own message. Other save errors show a general save
                // error, and no new configuration is created.
                if (model.LastError is DuplicateConfigNameException)
                {
                    String mainMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_Error");
                    String secondMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_DuplicateNames");
                    String additionalInfo = App.Instance.Localization
                        .GetLocalizedString("DWPC_ErrorMsg_DuplicateNamesSecondary", 
                        model.Configuration.Header.Name);
                    String btnCaption = App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_btnOk");

                    Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
                }
                else
                {
                    ShowSaveError(model);
                }
            }
        }

        private void OnGetNewConfigurationFinished(GetNewConfigM model)
        {
            // The busy state is cleared before the result is checked, so a failure does not leave
            // the page locked.
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            Main.CurrentOperation = PCOperation.None;
            RaiseCanExecuteChangedForAllCommands();

            if (!model.HasError)
            {
                // The new configuration's Guid is remembered even though nothing is stored on the
                // server yet. Once it is saved, the list reload selects it.
                lastOpenConfigurationGuid = model.Configuration.Header.Guid;

                PrinterConfigurationVM cfg = new PrinterConfigurationVM(model.Configuration, 
                    model.PCAssignmentModel);
                Main.CurrentConfiguration = cfg;
                // TempSDHeaders is assigned only when the model returned at least one header; an
                // empty or null list leaves the view model's own value in place.
                if (model.SDHeaders != null && model.SDHeaders.Count > 0)
                {
                    Main.CurrentConfiguration.TempSDHeaders = model.SDHeaders;
                }

                Main.RaiseCanExecuteChangedForAllCommands();
                RaiseCanExecuteChangedForAllCommands();

                // The flag makes the first save of this configuration non-overwriting and makes
                // closing it ask for confirmation.
                Main.CurrentConfiguration.NeverSavedToServer = true;
            }
            else
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    String additionalInfo = "";
                    String mainMsg = model.ErrorMsg;

                    // NoDialogsException replaces both texts with the no-target-available pair.
                    // Other errors show model.ErrorMsg with no extra text.
                    if (model.LastError is NoDialogsException)
                    {
                        additionalInfo = App.Instance.Localization.GetLocalizedString
                        ("DWPC_Info_NoTargetAvailable_secMsg");
                        mainMsg = App.Instance.Localization.GetLocalizedString
                        ("DWPC_Info_NoTargetAvailable_mainMsg");
                    }

                    Locator.DialogService.ShowError(App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_Error"),
                        mainMsg,
                        additionalInfo,
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk"),
                        null);

                }
                else
                {
                    DWMessageBox.Show(model.ErrorMsg);
                }
            }
        }
        #endregion

        #region ImportConfiguration

        private void OnImportConfiguration(Object dummy)
        {
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;

            if (Locator != null && Locator.DialogService != null)
            {
                // Only .xml files are offered, and OnImportConfigurationDlgClosed ignores a null
                // FileInfo.
                Locator.DialogService.OpenFile("XML Files (*.xml)|*.xml", OnImportConfigurationDlgClosed);
            }
            else
            {
                throw new Exception("DialogService is not available. Cannot show OpenFileDialog for selecting configuration to import.");
            }
        }

        private void OnImportConfigurationDlgClosed(FileInfo fileInfo)
        {
            if (fileInfo != null)
            {
                this.ImportPrinterConfiguration(fileInfo);
            }
        }

        public void ImportPrinterConfiguration(FileInfo fileInfo)
        {
            // This public entry point also guards against null, so it can be called without going
            // through the dialog.
            if (fileInfo == null)
            {
                return;
            }

            this.MB.Load<ImportConfigM>(this.OnImportConfigurationFinished, fileInfo);
        }

        private void OnImportConfigurationFinished(ImportConfigM importConfigM)
        {
            if (!importConfigM.HasError)
            {
                // The imported configuration gets new identifiers, with a null name argument,
                // before it is wrapped. NeverSavedToServer true then makes its first save run with
                // overwrite false.
                importConfigM.Configuration.SetNewIdentifiers(null);
                Main.CurrentConfiguration = new PrinterConfigurationVM(importConfigM.Configuration, 
                    importConfigM.PcAssignmentModel);
                Main.CurrentConfiguration.NeverSavedToServer = true;
            }
            else
            {
                String mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                String secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_ImportConfigurationFailed");
                String additionalInfo = String.Empty;
                String btnCaption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                // A wrong configuration type adds a detail text formatted with the model's
                // SourceType. Other failures show only the generic import error.
                if (importConfigM.LastError is Jobs.Config.Exceptions.InvalidConfigurationTypeException)
                {
                    Int32 expectedSourceType = (Int32)(importConfigM.LastError as Jobs.Config.Exceptions.InvalidConfigurationTypeException).ExpectedSourceType;
                    additionalInfo = App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_Error_InvalidConfigurationType", 
                        importConfigM.SourceType);
                }

                Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
            }
        }
        #endregion

        #region ExportConfiguration
        private void OnExportConfiguration(Object dummy)
        {
            // An open configuration is expected here, because NeverSavedToServer is read without a
            // null check. No permissions model is packed; null is passed in its place.
            Boolean overwrite = !Main.CurrentConfiguration.NeverSavedToServer;

            // As with saving, target mode (SelectedNavIndex 1) runs UpdateTargetDialog first and
            // continues in ReadyForExport; other modes continue directly.
            SaveConfigM saveCfgModel = new SaveConfigM(Main.CurrentConfiguration.Model,
                null, null, overwrite);

            // Update dialog on document if target mode is chosen.
            if (Main.SelectedNavIndex == 1)
            {
                // only used in Target mode
                // this method updates the target dialog
                // and calls callback when finished
                Locator.General.UpdateTargetDialog(ReadyForExport, saveCfgModel);
            }
            else
            {
                ReadyForExport(saveCfgModel);
            }
        }

        private void ReadyForExport(SaveConfigM saveCfgModel)
        {
            if (Locator != null && Locator.DialogService != null)
            {
                // The before-save operations run on the packed configuration before the file
                // dialog opens, so the exported model goes through the same preparation as a saved
                // one.
                Locator.CurrentMode.PerformBeforeSaveOperations(Main, saveCfgModel.Configuration);
                Locator.DialogService.SaveFile("XML Files (*.xml)|*.xml", OnExportConfigurationDlgClosed);
            }
            else
            {
                throw new Exception("DialogService is not available. Cannot show SaveFileDialog for selecting file to write to.");
            }
        }

        private void OnExportConfigurationDlgClosed(Stream fileStream)
        {
            // A null stream is ignored, so nothing is written.
            if (fileStream != null)
            {
                this.ExportPrinterConfiguration(fileStream);
            }
        }

        public void ExportPrinterConfiguration(Stream fileStream)
        {
            if (fileStream == null)
            {
                return;
            }

            // confMessage stays null unless a check fails, and a non-null value selects the error
            // branch below. The checks run in order, so only the first problem is reported: no
            // configuration, then a missing RecognizeProcess, then a missing BusinessProcess.
            String confMessage = null;
            String message = String.Empty;
            String secMessage = String.Empty;
            String btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (Main.CurrentConfiguration == null || Main.CurrentConfiguration.Model == null)
            {
                confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                message = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_NoConfigOpen");
                secMessage = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsgSec_CannotExportConfig");
            }
            else if (Main.CurrentConfiguration.Model.RecognizeProcess == null)
            {
                confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                message = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigIncomplete");
                // The name of the missing part is inserted verbatim into the localized
                // incomplete-configuration text.
                secMessage = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsgSec_CannotExportIncomplete",
                    "RecognizePrinterProcessDef");
            }
            else if (Main.CurrentConfiguration.Model.BusinessProcess == null)
            {
                confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                message = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ConfigIncomplete");
                secMessage = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsgSec_CannotExportIncomplete",
                    "PrinterProcessDef");
            }

            if (confMessage != null)
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    Locator.DialogService.ShowError(confMessage, message, secMessage, btnOk);
                }
                else
                {
                    // Without a dialog service, the platform MessageBox shows the two texts joined
                    // by a line break, with confMessage as the title.
                    MessageBox.Show(message + "\n" + secMessage, confMessage, MessageBoxButton.OK);
                }
            }
            else
            {
                // Serialization runs synchronously inside this call, and the busy flag is set and
                // reset around it. The stream is closed here, so it cannot be used again
                // afterwards.
                Main.CurrentOperation = PCOperation.ExportConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                Serializer.SerializeConfig<PrinterConfiguration>(fileStream, Main.CurrentConfiguration.Model);
                fileStream.Close();

                Main.CurrentOperation = PCOperation.None;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            }
        }
        #endregion
        
        #region SaveConfigurationAsNew

        /// <summary>
        /// Saves the current configuration as configuraton under a new name.
        /// </summary>
        /// <param name="dummy">A dummy parameter to call the method from the messenger.</param>
        private void OnSaveCurrentConfigurationAs(Object dummy)
        {
            // Save-as opens the name dialog prefilled with the current name. Nothing changes
            // unless the user applies.
            if (Main.CurrentConfiguration != null && Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Locator.DialogService.ShowSaveDialog(new SaveDialogVM(delegate(SaveDialogVM vm)
                {
                    if (vm.ApplyChanges)
                    {
                        Main.CurrentOperation = PCOperation.SaveConfig;
                        Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                        this.RaiseCanExecuteChangedForAllCommands();

                        // The old identifiers are kept so that OnSaveConfigurationFinished can
                        // restore them if the new name is already taken.
                        ConfigIdentifiers oldIdentifiers = 
                            Main.CurrentConfiguration.Model.GetIdentifiers();

                        String name = vm.Name;

                        Main.CurrentConfiguration.Model.SetNewIdentifiers(name);
                        // lastOpenConfigurationGuid already points to the new Guid, so the list
                        // reload after a successful save selects the saved copy.
                        this.lastOpenConfigurationGuid = this.Main.CurrentConfiguration.Model.Header.Guid;
                        // Overwrite is false because the configuration now carries new identifiers
                        // and must be stored as a separate entry.
                        Boolean overwrite = false;

                        SaveConfigM saveCfgModel = new SaveConfigM(Main.CurrentConfiguration.Model,
                            oldIdentifiers, Main.CurrentConfiguration.PermissionsModel, overwrite);

                        // Update dialog on document if target mode is chosen.
                        if (Main.SelectedNavIndex == 1)
                        {
                            // In target mode the new name is announced before the target dialog is
                            // updated.
                            Locator.General.RaisePrinterConfigurationNameChanged();

                            // only used in Target mode
                            // this method updates the target dialog
                            // and calls callback when finished
                            Locator.General.UpdateTargetDialog(ReadyForSaveAs, saveCfgModel);
                        }
                        else
                        {
                            ReadyForSaveAs(saveCfgModel);
                        }
                    }
                }, Main.CurrentConfiguration.Model.Header.Name));
            }
        }

        private void ReadyForSaveAs(SaveConfigM saveCfgModel)
        {
            // This works like ReadyForSave, but the packed model here carries the old identifiers,
            // which the shared callback uses to roll back a rejected name.
            Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
            this.MB.Load<SaveConfigM>(this.OnSaveConfigurationFinished,
                saveCfgModel.Configuration,
                saveCfgModel.OldIdentifiers,
                saveCfgModel.PCAssignmentModel,
                saveCfgModel.Overwrite);
        }

        private void SaveCurrentConfigurationAs(Boolean overwriteExisting, Object dummy)
        {
            Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
            this.MB.Load<SaveConfigM>(this.OnSaveConfigurationAsFinished,
                Main.CurrentConfiguration.Model,
                null,
                Main.CurrentConfiguration.PermissionsModel,
                overwriteExisting);
        }

        private void OnSaveConfigurationAsFinished(SaveConfigM model)
        {
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            Main.CurrentOperation = PCOperation.None;
            RaiseCanExecuteChangedForAllCommands();

            if (model.LastError == null)
            {
                this.GetConfigurations();
                Main.RaiseCanExecuteChangedForAllCommands();
                this.RaiseCanExecuteChangedForAllCommands();
            }
            else
            {
                if (model.LastError is DuplicateConfigNameException)
                {
                    String mainMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_Error");
                    String secondMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_DuplicateNames");
                    String additionalInfo = App.Instance.Localization
                        .GetLocalizedString("DWPC_ErrorMsg_DuplicateNamesSecondary",
                        model.Configuration.Header.Name);
                    String btnCaption = App.Instance.Localization.GetLocalizedString(
                        "DWPC_Dialogs_btnOk");

                    Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
                }
            }
        }
        #endregion

        #region SaveConfiguration

        /// <summary>
        /// Saves the current configuration.
        /// </summary>
        /// <param name="dummy">A dummy parameter to call the method from the messenger.</param>
        private void OnSaveCurrentConfiguration(Object dummy)
        {
            // Nothing happens when no configuration is open or a settings call is already running.
            if (Main.CurrentConfiguration != null
                && Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.SaveConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();

                Boolean overwrite = !Main.CurrentConfiguration.NeverSavedToServer;

                // OldIdentifiers is null for a plain save, so a duplicate-name failure does not
                // touch the configuration's identifiers.
                SaveConfigM saveCfgModel = new SaveConfigM (Main.CurrentConfiguration.Model, null, 
                    Main.CurrentConfiguration.PermissionsModel, overwrite);

                // Update dialog on document if target mode is chosen.
                if (Main.SelectedNavIndex == 1)
                {
                    // only used in Target mode
                    // this method updates the target dialog
                    // and calls callback when finished
                    Locator.General.UpdateTargetDialog (ReadyForSave, saveCfgModel);
                }
                else
                {
                    ReadyForSave(saveCfgModel);
                }
            }
        }

        private void ReadyForSave(SaveConfigM saveCfgModel)
        {
            // This continuation runs after the optional target-dialog update. It performs the
            // before-save operations and starts the save, passing every packed value through.
            Main.Locator.CurrentMode.PerformBeforeSaveOperations(Main);
            this.MB.Load<SaveConfigM> (this.OnSaveConfigurationFinished, 
                saveCfgModel.Configuration, 
                saveCfgModel.OldIdentifiers, 
                saveCfgModel.PCAssignmentModel, 
                saveCfgModel.Overwrite);
        }

        private void OnSaveConfigurationFinished(SaveConfigM saveCfgModel)
        {
            PCOperation op = Main.CurrentOperation;
            // The busy state is cleared first, so the GetConfigurations call below passes its own
            // busy check.
            Main.CurrentOperation = PCOperation.None;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            RaiseCanExecuteChangedForAllCommands();

            if (saveCfgModel.LastError == null)
            {
                this.GetConfigurations();

                Main.RaiseCanExecuteChangedForAllCommands();
                this.RaiseCanExecuteChangedForAllCommands();

                PrinterConfigurationVM cfg = Main.CurrentConfiguration;
                // On success the permission configuration id is cleared. The open configuration,
                // if any, is then marked saved and flagged as existing on the server, so later
                // saves overwrite it, and a ConfigurationSavedEventArgs message is broadcast.
                Main.Locator.Permissions.ClearPermissionCurrentConfigID();
                if (cfg != null)
                {
                    cfg.Saved();
                    cfg.NeverSavedToServer = false;
                    Messenger.Default.Send<ConfigurationSavedEventArgs>(new ConfigurationSavedEventArgs());
                }
            }

            else
            {
                String mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                String secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_SaveConfig",
                    saveCfgModel.Configuration.Header.Name);
                String additionalInfo = saveCfgModel.LastError.Message;
                String btnCaption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                // This text check catches duplicate names reported only as a message: the
                // upper-cased text must contain both NAME and EXISTS. Example: "A configuration
                // with this name already exists" matches, while "Name is invalid" does not. It is
                // consulted only after the typed exceptions checked before it.
                Boolean isDuplicateMsg = additionalInfo.ToUpper ().Contains ("NAME") &&
                                         additionalInfo.ToUpper ().Contains ("EXISTS");
                if (saveCfgModel.LastError is Jobs.Config.Exceptions.DWAccessDeniedException)
                {
                    additionalInfo = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_SaveConfigAccessDenied");
                }
                else if (saveCfgModel.LastError is Jobs.Config.Exceptions.RensaRexInvalidException)
                {
                    additionalInfo = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_SaveConfigSettingsInvalid");
                }
                else if (saveCfgModel.LastError is Jobs.Config.Exceptions.RensaRexKeyNotUniqueException)
                {
                    additionalInfo = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_SaveConfigKeyNotUnique");
                }
                else if (saveCfgModel.LastError is Jobs.Config.Exceptions.RensaRexNameNotUniqueException)
                {
                    additionalInfo = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_SaveConfigNameNotUnique");
                }
                else if (saveCfgModel.LastError is DuplicateConfigNameException || isDuplicateMsg)
                {
                    // The name is read before the rollback, so the message shows the name that was
                    // rejected rather than the restored one.
                    String name = saveCfgModel.Configuration.Header.Name;

                    // Only save-as sets OldIdentifiers, so a rejected save-as returns to the
                    // previous identifiers and re-announces the name in target mode. A plain save
                    // leaves the identifiers as they are.
                    if (saveCfgModel.OldIdentifiers != null)
                    {
                        Main.CurrentConfiguration.Model.SetIdentifiers(
                            saveCfgModel.OldIdentifiers);

                        if (Main.SelectedNavIndex == 1)
                        {
                            Locator.General.RaisePrinterConfigurationNameChanged();
                        }
                    }

                    secondMsg = App.Instance.Localization.GetLocalizedString(
                        "DWPC_ErrorMsg_DuplicateNames");
                    additionalInfo = App.Instance.Localization.
                        GetLocalizedString("DWPC_ErrorMsg_DuplicateNamesSecondary",
                        name);
                }

                // An error that matches none of the branches shows its raw exception message as
                // the additional info.
                Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
            }
        }
        #endregion

        #region CopyConfiguration

        /// <summary>
        /// Checks whether the copy command is enabled.
        /// </summary>
        /// <param name="configId">The id to copy.</param>
        /// <returns>The result.</returns>
        public Boolean CanCopyConfiguration(Nullable<Guid> configId)
        {
            // This uses the same enablement rule as opening and deleting: no open configuration, a
            // non-empty id, and not busy.
            if (Main.CurrentConfiguration == null
                && configId.HasValue
                && (configId != Guid.Empty))
            {
                return !(Main.SettingsServiceProcessingIndicatorVisibility == Visibility.Visible);
            }
            return false;
        }

        private void CopyConfiguration(Nullable<Guid> configId)
        {
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;

            // This guard repeats the id and busy parts of CanCopyConfiguration. As in
            // OpenConfiguration, the source type is taken from SelectedConfigHeader.
            if (configId.HasValue
                && configId != Guid.Empty
                && Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.CopyConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();
                MB.Load<GetConfigM>(OnGetConfigurationCopyFinished, configId,
                                    this.SelectedConfigHeader.Model.SourceType);
            }
        }

        private void OnGetConfigurationCopyFinished(GetConfigM model)
        {
            Main.CurrentOperation = PCOperation.None;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            RaiseCanExecuteChangedForAllCommands();

            // Release the lock taken when loading the original configuration.
            LockItem lockItem = new LockItem();
            // The lock for the original id is released on success and on failure, before the
            // result is checked.
            lockItem.SettingID = model.ConfigId;
            lockItem.SettingType = DWLockedSettings.PrinterConfiguration;
            Locator.ConfigSettingsService.ClearLock(lockItem, OnLockCleared);

            if (!model.HasError)
            {
                // The copy's name is the original name, a space and the localized suffix. For
                // example, Invoices with the suffix Copy becomes "Invoices Copy". New identifiers
                // under that name separate the copy from the original.
                String copySuffix = App.Instance.Localization.GetLocalizedString("DWPC_ManageConfigurations_CopySuffix");
                String copyName = model.Configuration.Header.Name + " " + copySuffix;
                model.Configuration.SetNewIdentifiers(copyName);

                PrinterConfigurationVM cfg = new PrinterConfigurationVM(model.Configuration,
                    model.PCAssignmentModel);
                Main.CurrentConfiguration = cfg;
                lastOpenConfigurationGuid = cfg.Model.Header.Guid;

                Main.RaiseCanExecuteChangedForAllCommands();
                RaiseCanExecuteChangedForAllCommands();

                // The copy exists only on the client until it is saved, so its first save runs
                // without overwrite.
                Main.CurrentConfiguration.NeverSavedToServer = true;
            }
            else
            {
                if (Locator != null && Locator.DialogService != null)
                {
                    Locator.DialogService.ShowError(App.Instance.Localization.
                        GetLocalizedString("DWPC_Dialogs_Error"),
                        model.ErrorMsg,
                        "",
                        App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk"),
                        null);
                }
                else
                {
                    DWMessageBox.Show(model.ErrorMsg);
                }
            }
        }

        private void OnLockCleared(AsyncCompletedEventArgs e)
        {
        }
        #endregion

        #region DeleteConfiguration

        /// <summary>
        /// Checks whether the delete command is enabled.
        /// </summary>
        /// <param name="configId">The id to delete.</param>
        /// <returns>The result.</returns>
        public Boolean CanDeleteConfiguration(Nullable<Guid> configId)
        {
            if (Main.CurrentConfiguration == null
                && configId.HasValue
                && (configId != Guid.Empty))
            {
                return !(Main.SettingsServiceProcessingIndicatorVisibility == Visibility.Visible);
            }
            return false;
        }

        private void DeleteConfiguration(Nullable<Guid> id)
        {
            if (id.HasValue
                && id != Guid.Empty
                && Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                // The nullable id is turned into a plain Guid through its string form. The checks
                // above guarantee that a value is present.
                Guid configId = new Guid(id.ToString());
                // Only a header present in the list can be deleted; an unknown id ends here
                // without a prompt.
                ConfigHeaderVM headerVM = GetItemFromConfigurations(configId);

                if (headerVM != null)
                {
                    String configName = headerVM.Model.Name;

                    String confMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                    String message = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsg_DeleteConfig");
                    String secMessage = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsgSec_DeleteConfig", configName);
                    String btnYes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                    String btnNo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
                    String btnCancel = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnCancel");

                    // The id travels inside ConfigMessageArgs. OnDeleteConfirmationClosed casts
                    // the args it receives back to that type to read ConfigId, so the dialog
                    // service must hand back an object of that type.
                    ConfigMessageArgs msgArgs = new ConfigMessageArgs(confMessage, message, secMessage, null,
                        btnYes, btnNo, btnCancel, configId);
                    NotificationButtonCaptions captions = new NotificationButtonCaptions
                    {
                        ButtonOKText = null,
                        ButtonYesText = btnYes,
                        ButtonNoText = btnNo
                    };

                    if (Locator != null && Locator.DialogService != null)
                    {
                        Locator.DialogService.ShowMessage(NotificationMessageType.Question,
                            NotificationMessageButtons.YesNo, captions, msgArgs, OnDeleteConfirmationClosed);
                    }
                    else
                    {
                        throw new Exception("DialogService is not available. Cannot show message.");
                    }
                }
            }
        }

        /// <summary>
        /// Method to be used when the delete confirmation dialog is closed.
        /// If the user chose 'Yes', the configuration is deleted.
        /// </summary>
        /// <param name="args">The arguments containing the user's answer.</param>
        public void OnDeleteConfirmationClosed(INotificationMessageArgs args)
        {
            ConfigMessageArgs msgArgs = (ConfigMessageArgs)args;

            if (args.DialogResult == NotificationWindowButtonType.Yes)
            {
                // The busy flag is set only after Yes. A No answer leaves the page idle.
                Main.CurrentOperation = PCOperation.DeleteConfig;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();
                MB.Load<DeleteConfigM>(OnDeleteConfigurationFinished, msgArgs.ConfigId);
            }
        }

        private void OnDeleteConfigurationFinished(DeleteConfigM model)
        {
            Main.CurrentOperation = PCOperation.None;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            RaiseCanExecuteChangedForAllCommands();

            if (model.LastError == null)
            {
                // The header is looked up again by the id from the result. If it is no longer in
                // the list, the selection and the list stay as they are.
                ConfigHeaderVM headerVM = GetItemFromConfigurations(model.ConfigId);
                if (headerVM != null)
                {
                    // The next selection is computed before removal: the item above the deleted
                    // one, or index 0 when the first item was deleted and others remain. Examples:
                    // deleting index 3 of 5 selects 2. Deleting index 0 of 4 selects 0, which
                    // after removal is the former second item. Deleting the only header sets no
                    // selection.
                    int newIndex = -1;
                    int index = this.GetConfigHeaderIndex(model.ConfigId);
                    if (index > 0)
                    {
                        newIndex = index - 1;
                    }
                    else if (this.ConfigHeaders.Count > 1)
                    {
                        newIndex = 0;
                    }

                    this.ConfigHeaders.Remove(headerVM);

                    if (newIndex != -1)
                    {
                        this.SelectedConfigHeaderIndex = newIndex;
                    }

                    Main.RaiseCanExecuteChangedForAllCommands();
                    RaiseCanExecuteChangedForAllCommands();
                }
            }
            else
            {
                String mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                String secondMsg = String.Empty;
                String additionalInfo = String.Empty;
                String btnCaption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                // Access-denied, not-found and lock faults get specific texts naming the id. An
                // empty id gets the unknown-configuration pair. Anything else shows
                // model.ErrorMsg.
                if (model.LastError is Jobs.Config.Exceptions.DWAccessDeniedException)
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfig", model.ConfigId);
                    additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfigAccessDenied");
                }
                else if (model.LastError is Jobs.Config.Exceptions.RensaRexNotFoundException)
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfig", model.ConfigId);
                    additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfigNotFound");
                }
                else if (model.LastError is FaultException<LockException>)
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfig", model.ConfigId);
                    additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfigAlreadyLocked");
                }
                else if (model.ConfigId == Guid.Empty)
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfigUnknown");
                    additionalInfo = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsgSec_DeleteConfigUnknown");
                }
                else
                {
                    secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfig", model.ConfigId);
                    additionalInfo = model.ErrorMsg;
                }

                Locator.DialogService.ShowError(mainMsg, secondMsg, additionalInfo, btnCaption);
            }
        }
        #endregion

        #region GetConfigurations

        /// <summary>
        /// Checks whether the list of configurations can be reloaded.
        /// </summary>
        /// <returns>The result.</returns>
        public Boolean CanGetConfigurations()
        {
            // Reloading is allowed only when no configuration is open and no settings call is
            // running.
            return Main.CurrentConfiguration == null
                && !(Main.SettingsServiceProcessingIndicatorVisibility == Visibility.Visible);
        }

        private void GetConfigurations()
        {
            if (Main.SettingsServiceProcessingIndicatorVisibility != Visibility.Visible)
            {
                Main.CurrentOperation = PCOperation.GetConfigHeaders;
                Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Visible;
                RaiseCanExecuteChangedForAllCommands();

                // The current selection's Guid is sent with the request so the reloaded list can
                // select it again. It is Guid.Empty when nothing is selected.
                Guid selectedGuid = Guid.Empty;
                if (this.SelectedConfigHeader != null)
                {
                    selectedGuid = this.SelectedConfigHeader.Model.Guid;
                }

                MB.Load<GetConfigHeadersM>(OnGetConfigHeadersFinished, selectedGuid);
            }
        }

        private void OnGetConfigHeadersFinished(GetConfigHeadersM model)
        {
            // The busy flag and the error bar are reset even when the load failed; a failed load
            // leaves the existing list as it was.
            Main.CurrentOperation = PCOperation.None;
            Main.SettingsServiceProcessingIndicatorVisibility = Visibility.Collapsed;
            Main.CurrentError = String.Empty;
            Main.CurrentErrorVisibility = Visibility.Collapsed;
            RaiseCanExecuteChangedForAllCommands();

            if (model.LastError == null && model.Configurations != null)
            {
                // The same rebuild is used after activation: clear the list, wrap each header with
                // the mode's activity types, add them all and sort once.
                this.ConfigHeaders.Clear();
                List<ConfigHeaderVM> cfgHdrLists = new List<ConfigHeaderVM>();

                foreach (PrinterConfigurationHeader header in model.Configurations)
                {
                    cfgHdrLists.Add(new ConfigHeaderVM(header, Locator.CurrentMode.Config.ActivityTypesShownInOverview));
                }

                this.ConfigHeaders.AddRange(cfgHdrLists);
                this.SortConfigHeaders();

                // Take over the server's timestamps for the open configuration.
                if (Main.CurrentConfiguration != null)
                {
                    int currentIndex = this.GetConfigHeaderIndex(Main.CurrentConfiguration.Model.Header.Guid);
                    if (currentIndex >= 0)
                    {
                        // IsConfigurationChanged is read before the timestamps are copied, so the
                        // copy itself does not decide whether the configuration counts as changed.
                        Boolean wasChanged = Main.CurrentConfiguration.IsConfigurationChanged;
                        ConfigHeaderVM serverHeader = this.ConfigHeaders[currentIndex];
                        PrinterConfigurationHeader currentHeader = Main.CurrentConfiguration.Model.Header;
                        PrinterConfiguration currentConfig = Main.CurrentConfiguration.Model;

                        // The open configuration's header takes Timestamp and DateCreated from the
                        // freshly loaded header. Its recognize, separate and business processes
                        // take the same Timestamp, and any process that is null is skipped.
                        currentHeader.Timestamp = serverHeader.Model.Timestamp;
                        currentHeader.DateCreated = serverHeader.Model.DateCreated;

                        if (currentConfig.RecognizeProcess != null)
                        {
                            currentConfig.RecognizeProcess.Timestamp = serverHeader.Model.Timestamp;
                        }
                        if (currentConfig.SeparateProcess != null)
                        {
                            currentConfig.SeparateProcess.Timestamp = serverHeader.Model.Timestamp;
                        }
                        if (currentConfig.BusinessProcess != null)
                        {
                            currentConfig.BusinessProcess.Timestamp = serverHeader.Model.Timestamp;
                        }

                        // Saved() is called only when there were no edits before the copy. An
                        // untouched configuration keeps its unchanged state, while real edits
                        // remain flagged.
                        if (!wasChanged)
                        {
                            Main.CurrentConfiguration.Saved();
                        }
                    }
                }

                // Selection order: the Guid sent with the request, then lastOpenConfigurationGuid,
                // then the first header. A non-empty requested Guid that is no longer listed goes
                // straight to index 0 without trying lastOpenConfigurationGuid. An empty list
                // selects nothing.
                int index = -1;
                if (model.SelectedConfigGuid != Guid.Empty)
                {
                    index = this.GetConfigHeaderIndex(model.SelectedConfigGuid);
                }
                else if (lastOpenConfigurationGuid != Guid.Empty)
                {
                    index = this.GetConfigHeaderIndex(lastOpenConfigurationGuid);
                }

                if (index < 0 && this.ConfigHeaders.Count > 0)
                {
                    index = 0;
                }

                if (index >= 0)
                {
                    this.SelectedConfigHeaderIndex = index;
                }

                RaisePropertyChanged(ConfigHeadersPropertyName);
                Main.RaiseCanExecuteChangedForAllCommands();
                RaiseCanExecuteChangedForAllCommands();
            }

            // The basket flow starts after each header load while App.Instance.StartFromBasket is
            // true, whether or not the load succeeded. The processing message id is stored in
            // processinId so the later callbacks can close it.
            if (App.Instance.StartFromBasket)
            {
                String title = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GetDocFromBasketTitle");
                String mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GetDocFromBasketMain");
                String secondMsg = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GetDocFromBasketSecondary");

                processinId = Locator.DialogService.ShowProcessingMessage(title, mainMsg, secondMsg);
                MB.Load<GetNewConfigM>(OnCreateConfigForBasketDocCompleted);
            }
        }

        /// <summary>
        /// Inserts the header into ConfigHeaders according to the current sort order.
        /// </summary>
        /// <param name="cfgHdrVM">The header to insert.</param>
        private void InsertConfigHeader(ConfigHeaderVM cfgHdrVM)
        {
            int index = FindInsertionIndex(cfgHdrVM);
            if (index == -1)
            {
                this.ConfigHeaders.Add(cfgHdrVM);
            }
            else
            {
                this.ConfigHeaders.Insert(index, cfgHdrVM);
            }
        }

        /// <summary>
        /// Finds the index where the header has to be inserted according to
        /// the current sort order.
        /// </summary>
        /// <param name="cfgHdrVM">The header to insert.</param>
        /// <returns>The index, or -1 if the header belongs at the end.</returns>
        private int FindInsertionIndex(ConfigHeaderVM cfgHdrVM)
        {
            int index = -1;
            int compareResult;
            bool ascending = this.SortAscendingRadioBtnChecked;

            for (int i = 0; i < this.ConfigHeaders.Count; i++)
            {
                if (this.SortBySelectedIndex == 0)
                {
                    compareResult = String.Compare(this.ConfigHeaders[i].Model.Name, cfgHdrVM.Model.Name);
                }
                else if (this.SortBySelectedIndex == 1)
                {
                    compareResult = DateTime.Compare(this.ConfigHeaders[i].Model.DateCreated, cfgHdrVM.Model.DateCreated);
                }
                else
                {
                    compareResult = DateTime.Compare(this.ConfigHeaders[i].Model.Timestamp, cfgHdrVM.Model.Timestamp);
                }

                if ((ascending && compareResult > 0) || (!ascending && compareResult < 0))
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Creates a copy of the given configuration header.
        /// </summary>
        /// <param name="pHeader">The header to copy.</param>
        /// <returns>The copy.</returns>
        private PrinterConfigurationHeader CloneHeader(PrinterConfigurationHeader pHeader)
        {
            PrinterConfigurationHeader header = PrinterConfigurationHeaderFactory.Create();
            header.Active = pHeader.Active;
            header.ConfiguredActivities = new ObservableCollection<ConfiguredActivity>();

            if (pHeader.ConfiguredActivities != null && pHeader.ConfiguredActivities.Count > 0)
            {
                pHeader.ConfiguredActivities.ForEach<ConfiguredActivity>(activity =>
                {
                    header.ConfiguredActivities.Add(activity);
                });
            }

            header.Description = pHeader.Description;
            header.Guid = pHeader.Guid;
            header.IsValid = pHeader.IsValid;
            header.Name = pHeader.Name;
            header.SourceType = pHeader.SourceType;
            header.StoreTargetName = pHeader.StoreTargetName;
            header.Thumbnail = DWImageFactory.Create();

            if (pHeader.Thumbnail != null)
            {
                header.Thumbnail.Data = pHeader.Thumbnail.Data;
                header.Thumbnail.Format = pHeader.Thumbnail.Format;
                header.Thumbnail.FormatSpecified = pHeader.Thumbnail.FormatSpecified;
                header.Thumbnail.Guid = pHeader.Thumbnail.Guid;
                header.Thumbnail.Height = pHeader.Thumbnail.Height;
                header.Thumbnail.HeightSpecified = pHeader.Thumbnail.HeightSpecified;
                header.Thumbnail.Name = pHeader.Thumbnail.Name;
                header.Thumbnail.Width = pHeader.Thumbnail.Width;
                header.Thumbnail.WidthSpecified = pHeader.Thumbnail.WidthSpecified;
            }

            header.Timestamp = pHeader.Timestamp;
            return header;
        }

        /// <summary>
        /// Gets the header with the given id from ConfigHeaders.
        /// </summary>
        /// <param name="id">The configuration id.</param>
        /// <returns>The header, or null if not found.</returns>
        private ConfigHeaderVM GetItemFromConfigurations(Guid id)
        {
            // Returns the first header whose Model.Guid matches the id, or null when none does.
            return this.ConfigHeaders.Where(head => head.Model.Guid == id).FirstOrDefault();
        }
        #endregion

        #endregion
    }
}
