/*
 * Runs the configurator shell. It owns the model provider, the save manager, the executor and the
 * ping mediator, builds one view model per wizard page, and moves the user through five pages
 * indexed 0 to 4: start, target dialog, screenshot, connect, and test and assign. Page view models
 * raise events that become asynchronous model or executor calls, and the processing indicator is
 * shown while they run. Results come back as aggregator events whose handlers hide the indicator
 * and refresh the status bar and navigation enablement. NaviSelectedIndex, NavigateUri and their
 * Prev copies are the shared navigation state. Saves go through SaveConfigurationManager, whose
 * StateChanged decides whether to stay on the page, close the configuration or start a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.DesktopClient;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.Exceptions;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using RalviVik.Silverlight.SCConfigurator.Infrastructure;
using RalviVik.Silverlight.SCConfigurator.Managers;
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.Silverlight.SCConfigurator.ViewModels;
using RalviVik.Silverlight.SCConfigurator.Views;
using Microsoft.Practices.Prism.Commands;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Resources;

namespace RalviVik.Silverlight.SCConfigurator
{
    /// <summary>
    /// Central viewmodel for SCConfigurator-Application. 
    /// Examines all user inputs and broadcast changes and useractions. 
    /// Is responsible for navigation and selecting the current configuration.
    /// </summary>
    public class AppViewModel : BaseViewModel
    {
        #region private fields

        /// <summary>
        /// Name passed to OnPropertyChanged by the NavVM setter, kept in one constant.
        /// </summary>
        public const string NavVMPropertyName = "NavVM";
        /// <summary>
        /// Backing value for NaviSelectedIndex. The values 0 to 4 follow the order of items in
        /// PopulateNavItems. Navigation logic reads this field directly, which avoids the setter's
        /// side effects.
        /// </summary>
        private int m_NaviSelectedIndex;
        /// <summary>
        /// Backing value for ProcessingIndicatorVisibility; ProcessingIndicatorOpacity maps only
        /// Visible to 1.
        /// </summary>
        private Visibility m_ProcessingIndicatorVisibility;
        /// <summary>
        /// Route last assigned through NavigateUri. OnNavigationPanelItemChanged and the itemClose
        /// menu entry copy it to PrevNavigateUri before they navigate.
        /// </summary>
        private string m_NavigateUri;

        /// <summary>
        /// Kind of save button derived from the page index by SetButtonType and exposed as text
        /// through SaveButtonType.
        /// </summary>
        private AppViewButtonType BType { get; set; }
        /// <summary>
        /// Created on first read of NavVM, so the nav items are built only when the panel first
        /// asks for them.
        /// </summary>
        private NavPanelVM navVM = null;
        /// <summary>
        /// Action to run after a successful save, read by OnSaveCurrentConfigurationFinished. true
        /// starts a new configuration of tempSCType, a Guid loads that configuration, and false
        /// closes the current one. It is reset to null once used.
        /// </summary>
        private object parameter = null;

        /// <summary>
        /// Manager for saving the configuration
        /// </summary>
        private SaveConfigurationManager SaveManager { get; set; }

        /// <summary>
        /// SmartConnect type chosen on the start page. It is kept so
        /// OnSaveCurrentConfigurationFinished can start a configuration of this type after a save.
        /// </summary>
        private SmartConnectType tempSCType;

        /// <summary>
        /// Links the model with the executor. The only handler this class attaches to it is
        /// PingTimeoutExpired.
        /// </summary>
        private ModelMediator mediator;

        /// <summary>
        /// Route shown before the latest navigation request. StayOnPage returns to it when a save
        /// ends in SaveState.None, and OnNavigationPanelItemChanged tells the page behind it that
        /// it was left.
        /// </summary>
        private string PrevNavigateUri { get; set; }

        /// <summary>
        /// Index held before the last write to NaviSelectedIndex. The setter records it, and the
        /// itemClose menu entry refreshes it so StayOnPage has a target.
        /// </summary>
        private int PrevNavigateIdx { get; set; }

        /// <summary>
        /// Status bar data, created on first read of ErrorMessages together with its change
        /// forwarding.
        /// </summary>
        private StatusBarInfo sbInfo;

        #endregion


        #region Ctor

        /// <summary>
        /// Creates a new instance of AppViewModel
        /// </summary>
        public AppViewModel()
        {
            // No post-save action is pending at start.
            parameter = null;

            // The model is built from the app-wide language wrapper, settings client and culture.
            // The save manager on the next line takes it, so the model must exist first.
            Model = new SCModelProvider(App.Instance.SCC.LangWrapper, App.Instance.SCC.SettingsService.Client, App.Instance.SCC.CurrentCulture);
            SaveManager = new SaveConfigurationManager(Model);
            // StateChanged drives navigation after each save; see SaveManager_StateChanged.
            SaveManager.StateChanged += SaveManager_StateChanged;
            // The indicator is visible from construction until the first load, error or message
            // event hides it.
            ProcessingIndicatorVisibility = Visibility.Visible;
            // The commands must exist before anything writes NaviSelectedIndex, because its setter
            // raises CanExecuteChanged on ButtonNextClick, ButtonPrevClick and
            // ImportConfigurationCmd.
            InitializeDelegateCommands();
            SubscribeToEvents();

            // When the shell view has loaded it starts the login, and it starts with no screenshot
            // mark.
            View = new AppView();
            View.Loaded += View_Loaded;
            View.IsScreenshotAvailable = false;

            // The executor receives the view's Dispatcher, so the view must be created before this
            // line.
            SCExecutor = new SCExecutor(App.Instance.SCC.LangWrapper, View.Dispatcher);
            mediator = new ModelMediator(Model, SCExecutor, App.Instance.SCC.LangWrapper);
            mediator.PingTimeoutExpired += mediator_PingTimeoutExpired;
        }

        #endregion

        /// <summary>
        /// After the base initialisation, the nav items re-run their enablement predicates so the
        /// panel matches the current configuration.
        /// </summary>
        public override void LoadInitialData()
        {
            base.LoadInitialData();
            NavVM.RaiseCanExecutes();
        }

        #region IoC-Commands

        /// <summary>
        /// Executes when user clicks on context button
        /// </summary>
        public DelegateCommand<object> DropDownContextItemClicked { get; set; }

        /// <summary>
        /// Builds the five commands. Prev, Next and Import carry CanExecute predicates that depend
        /// on NaviSelectedIndex and the configuration, and RaiseCanExecuteEventsForNavButtons
        /// re-queries them.
        /// </summary>
        private void InitializeDelegateCommands()
        {
            DropDownContextItemClicked = new DelegateCommand<object>(OnDropDownContextItemClicked);
            NavigationPanelItemChange = new DelegateCommand<ItemSelectedArgs>(OnNavigationPanelItemChanged);
            ButtonPrevClick = new DelegateCommand<object>(OnButtonPrevClicked, OnButtonPrevCanExecute);
            ButtonNextClick = new DelegateCommand<object>(OnButtonNextClicked, OnButtonNextCanExecute);
            ImportConfigurationCmd = new DelegateCommand<object>(OnImportConfiguration, OnImportConfigurationCanExecute);
        }

        /// <summary>
        /// Executes when user changes viewpage using navigation panel
        /// </summary>
        public DelegateCommand<ItemSelectedArgs> NavigationPanelItemChange { get; set; }

        /// <summary>
        /// Executes when user clicks button Previous 
        /// </summary>
        public DelegateCommand<object> ButtonPrevClick { get; set; }

        /// <summary>
        /// Executes when user clicks button Next 
        /// </summary>
        public DelegateCommand<object> ButtonNextClick { get; set; }

        /// <summary>
        /// Command behind the import button. OnImportConfigurationCanExecute enables it only on the
        /// start page.
        /// </summary>
        public DelegateCommand<object> ImportConfigurationCmd { get; set; }
        #endregion

        #region Child viewmodels

        /// <summary>
        /// Creates each page with its view model, attaches the view model's events, sets the
        /// DataContext and hooks Loaded. ChildPage_Loaded then calls LoadInitialData when a page
        /// loads. Each view model receives this instance as owner. OnNavigationPanelItemChanged
        /// dereferences these view models, so this method must run before the navigation panel is
        /// used.
        /// </summary>
        internal void InitializeViewModels()
        {
            View.CaptureWindowPage = new CaptureWindowPage();
            CapturePageViewModel = new CapturePageViewModel(this);
            AttachCapturePageViewModelEvents();
            View.CaptureWindowPage.DataContext = CapturePageViewModel;
            View.CaptureWindowPage.Loaded += ChildPage_Loaded;

            View.ConfigureWindowPage = new ConfigureWindowPage();
            ConfigurePageViewModel = new ConfigurePageViewModel(this);
            AttachConfigurePageViewModelEvents();
            View.ConfigureWindowPage.DataContext = ConfigurePageViewModel;
            View.ConfigureWindowPage.Loaded += ChildPage_Loaded;

            View.StartPage = new StartPage();
            StartPageViewModel = new StartPageViewModel(this);
            AttachStartPageViewModelEvents();
            View.StartPage.DataContext = StartPageViewModel;
            View.StartPage.Loaded += ChildPage_Loaded;

            View.TargetDialogPage = new TargetDialogPage();
            TargetDialogViewModel = new TargetDialogViewModel(this);
            AttachTargetDialogViewModelEvents();
            View.TargetDialogPage.DataContext = TargetDialogViewModel;
            View.TargetDialogPage.Loaded += ChildPage_Loaded;

            View.TestAndAssignPage = new TestAndAssignPage();
            TestAndAssignPageViewModel = new TestAndAssignPageViewModel(this);
            // The test and assign view model is the one handed to the save manager.
            SaveManager.AVM = TestAndAssignPageViewModel;
            AttachTestPageViewModelEvents();
            View.TestAndAssignPage.DataContext = TestAndAssignPageViewModel;
            View.TestAndAssignPage.Loaded += ChildPage_Loaded;

            View.ConnectPage = new ConnectPage();
            ConnectPageViewModel = new ConnectPageViewModel(this);
            AttachConnectPageViewModelEvents();
            View.ConnectPage.DataContext = ConnectPageViewModel;
            View.ConnectPage.Loaded += ChildPage_Loaded;
        }

        /// <summary>
        /// The test page asks for a test run, an execution, and the loading of users and roles.
        /// </summary>
        private void AttachTestPageViewModelEvents()
        {
            TestAndAssignPageViewModel.StartTestConfiguration += TestPageViewModel_StartTestConfiguration;
            TestAndAssignPageViewModel.StartExecConfiguration += TestAndAssignPageViewModel_StartExecConfiguration;
            TestAndAssignPageViewModel.StartLoadingUsersAndRoles += TestAndAssignPageViewModel_StartLoadingUsersAndRoles;
        }

        /// <summary>
        /// OCR header requests from the connect page go straight to the model.
        /// </summary>
        private void AttachConnectPageViewModelEvents()
        {
            ConnectPageViewModel.StartLoadingOCRHeaders += ConnectPageViewModel_StartLoadingOCRHeaders;
        }

        /// <summary>
        /// The configure page and the capture page share one screenshot handler, so both start the
        /// same capture.
        /// </summary>
        private void AttachConfigurePageViewModelEvents()
        {
            ConfigurePageViewModel.CaptureScreenshotClicked += CapturePage_CaptureScreenshotClicked;
            ConfigurePageViewModel.StartLoadingOCRHeaders += ConfigurePageViewModel_StartLoadingOCRHeaders;
        }

        private void AttachCapturePageViewModelEvents()
        {
            CapturePageViewModel.CaptureScreenshotClicked += CapturePage_CaptureScreenshotClicked;
        }

        /// <summary>
        /// The search, store and info dialog events share one generic handler, instantiated once
        /// per header type.
        /// </summary>
        private void AttachTargetDialogViewModelEvents()
        {
            TargetDialogViewModel.FileCabinetHeadersStartLoading += TargetDialogViewModel_FileCabinetHeadersStartLoading;
            TargetDialogViewModel.DialogHeadersStartLoading += TargetDialogViewModel_DialogHeadersStartLoading;
            TargetDialogViewModel.DialogAssigned += TargetDialogViewModel_DialogAssigned;
            TargetDialogViewModel.SearchDialogStartLoading += TargetDialogViewModel_DialogStartLoading<SearchDialogHeader>;
            TargetDialogViewModel.StoreDialogStartLoading += TargetDialogViewModel_DialogStartLoading<StoreDialogHeader>;
            TargetDialogViewModel.InfoDialogStartLoading += TargetDialogViewModel_DialogStartLoading<InfoDialogHeader>;
        }

        /// <summary>
        /// Start page requests: load a new default configuration, save a header, load, list, delete
        /// or duplicate configurations.
        /// </summary>
        private void AttachStartPageViewModelEvents()
        {
            StartPageViewModel.SmartConnectConfigurationDefaultStartLoading += StartPageViewModel_SmartConnectConfigurationDefaultStartLoading;
            StartPageViewModel.SmartConnectHeaderSaveStart += StartPageViewModel_SmartConnectHeaderSaveStart;
            StartPageViewModel.SmartConnectConfigurationStartLoading += StartPageViewModel_SmartConnectConfigurationStartLoading;
            StartPageViewModel.SmartConnectHeadersStartLoading += StartPageViewModel_SmartConnectHeadersStartLoading;
            StartPageViewModel.SmartConnectConfigurationStartDeleting += StartPageViewModel_SmartConnectConfigurationStartDeleting;
            StartPageViewModel.StartDuplicateOfConfiguration += StartPageViewModel_StartDuplicateOfConfiguration;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// True while the user has not moved from the start page to another page. It is set again
        /// whenever NaviSelectedIndex becomes 0 and cleared in OnNavigationPanelItemChanged. While
        /// it is true, page changes skip the TargetDialogViewModel.SetDialog step.
        /// </summary>
        private bool ComingFromStartPage = true;
        /// <summary>
        /// SaveConfigurationFinished gets two handlers. OnSaveConfiguratonFinished hides the
        /// indicator, and OnSaveCurrentConfigurationFinished handles errors and the pending action.
        /// AskForUnlock and SessionLost are reached through EventService.Event rather than
        /// Aggregator.GetEvent.
        /// </summary>
        private void SubscribeToEvents()
        {
            EventService.Aggregator.GetEvent<LoginLoading>().Subscribe(OnLoginLoading);
            EventService.Aggregator.GetEvent<LoginFinished>().Subscribe(OnLoginFinished);
            EventService.Event<AskForUnlock>().Subscribe(OnAskForUnlock);
            EventService.Event<SessionLost>().Subscribe(OnSessionLost);

            EventService.Aggregator.GetEvent<SmartConnectHeadersLoaded>().Subscribe(OnSmartConnectHeadersLoaded);
            EventService.Aggregator.GetEvent<SmartConnectConfigurationStarted>().Subscribe(OnSmartConnectConfigurationStarted);
            EventService.Aggregator.GetEvent<SmartConnectLoaded>().Subscribe(OnSmartConnectLoaded);
            EventService.Aggregator.GetEvent<DialogHeadersLoaded>().Subscribe(OnDialogHeadersLoaded);
            EventService.Aggregator.GetEvent<FileCabinetHeadersLoaded>().Subscribe(OnFileCabinetHeadersLoaded);
            EventService.Aggregator.GetEvent<SaveConfigurationStarted>().Subscribe(OnSaveConfiguratonStarted);
            EventService.Aggregator.GetEvent<SaveConfigurationFinished>().Subscribe(OnSaveConfiguratonFinished);
            EventService.Aggregator.GetEvent<UserHeadersLoaded>().Subscribe(OnUserHeadersLoaded);
            EventService.Aggregator.GetEvent<GeneralProfilesLoaded>().Subscribe(OnGeneralProfilesLoaded);
            EventService.Aggregator.GetEvent<RoleHeadersLoaded>().Subscribe(OnRoleHeadersLoaded);
            EventService.Aggregator.GetEvent<SaveConfigurationFinished>().Subscribe(OnSaveCurrentConfigurationFinished);
            EventService.Aggregator.GetEvent<OCRHeadersLoaded>().Subscribe(OnOCRHeadersLoaded);
            EventService.Aggregator.GetEvent<ScreenshotLoaded>().Subscribe(OnScreenshotLoaded);
            EventService.Aggregator.GetEvent<ScreenshotChanged>().Subscribe(OnScreenshotChanged);
            EventService.Aggregator.GetEvent<ConfigurationCallback>().Subscribe(OnConfigurationCallback);
            EventService.Aggregator.GetEvent<CommunicationErrorOccured>().Subscribe(OnCommunicationErrorOccured);
            EventService.Aggregator.GetEvent<ShowMessageBox>().Subscribe(OnShowMessageBoxFired);
            EventService.Aggregator.GetEvent<ConfigurationChanged>().Subscribe(OnConfigurationChanged);
            EventService.Aggregator.GetEvent<DialogLoaded<SearchDialogHeader>>().Subscribe(OnDialogLoaded<SearchDialogHeader>);
            EventService.Aggregator.GetEvent<DialogLoaded<StoreDialogHeader>>().Subscribe(OnDialogLoaded<StoreDialogHeader>);
            EventService.Aggregator.GetEvent<DialogLoaded<InfoDialogHeader>>().Subscribe(OnDialogLoaded<InfoDialogHeader>);
            EventService.Aggregator.GetEvent<RightsChanged>().Subscribe(OnRightsChanged);
        }

        /// <summary>
        /// Returns the furthest page index to open for the current configuration. No configuration
        /// gives 0, an open one gives 1, a target with a non-empty DialogGuid gives 2, and sample
        /// image data with length above 0 gives 3. Example: a target with a dialog and an empty
        /// image array gives 2.
        /// </summary>
        private int CalculateCurrentAvailablePage()
        {
            int currMaxPage = 0;

            // With no configuration open, only the start page (0) applies.
            if (Model.CurrentConfiguration == null) return currMaxPage;

            currMaxPage = 1;
            if (Model.CurrentConfiguration.Header.Target != null && Model.CurrentConfiguration.Header.Target.DialogGuid != Guid.Empty) currMaxPage = 2;
            if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image != null &&
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data != null &&
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length > 0)
                currMaxPage = 3;
            return currMaxPage;

        }


        /// <summary>
        /// Only the model and the enablement are updated here; the callers decide the page to show
        /// next.
        /// </summary>
        private void CloseCurrentConfiguration()
        {
            Model.CloseCurrentConfiguration();
            RaiseCanExecuteEventsForNavItems();
            
        }

        /// <summary>
        /// Sets route and index together; the index setter also sets ComingFromStartPage back to
        /// true.
        /// </summary>
        private void GoToStartPage()
        {
            NavigateUri = "/StartPage";
            NaviSelectedIndex = 0;
        }

        /// <summary>
        /// A new configuration is not loaded here. The request goes through SaveManager with
        /// SaveType.StartNew, and when the manager reports SaveState.StartNew,
        /// SaveManager_StateChanged loads a configuration of the type carried in its event args.
        /// </summary>
        private void StartNewConfiguration(SmartConnectType scType)
        {
            SaveManager.PerformSave(SaveType.StartNew, scType);
        }

        /// <summary>
        /// Refreshes every enablement that depends on the configuration: nav items, context buttons
        /// and the navigation buttons.
        /// </summary>
        private void RaiseCanExecuteEventsForNavItems()
        {
            NavVM.RaiseCanExecutes();
            OnPropertyChanged("AreContextButtonsEnabled");
            RaiseCanExecuteEventsForNavButtons();
            
        }

        /// <summary>
        /// Re-queries the command predicates and raises the label and visibility properties that
        /// depend on NaviSelectedIndex.
        /// </summary>
        private void RaiseCanExecuteEventsForNavButtons()
        {
            ButtonNextClick.RaiseCanExecuteChanged();
            ButtonPrevClick.RaiseCanExecuteChanged();
            ImportConfigurationCmd.RaiseCanExecuteChanged();
            OnPropertyChanged("btnPreviousText");
            OnPropertyChanged("btnNextText");
            OnPropertyChanged("ImportButtonVisibility");
        }
        #endregion

        /// <summary>
        /// Unsubscribes the handlers listed here from the aggregator.
        /// </summary>
        public override void ClearEventHandlers()
        {
            EventService.Aggregator.GetEvent<LoginLoading>().Unsubscribe(OnLoginLoading);
            EventService.Aggregator.GetEvent<SmartConnectHeadersLoaded>().Unsubscribe(OnSmartConnectHeadersLoaded);

            EventService.Aggregator.GetEvent<SmartConnectLoaded>().Unsubscribe(OnSmartConnectLoaded);
            EventService.Aggregator.GetEvent<DialogHeadersLoaded>().Unsubscribe(OnDialogHeadersLoaded);
            EventService.Aggregator.GetEvent<FileCabinetHeadersLoaded>().Unsubscribe(OnFileCabinetHeadersLoaded);
            EventService.Aggregator.GetEvent<UserHeadersLoaded>().Unsubscribe(OnUserHeadersLoaded);
            EventService.Aggregator.GetEvent<GeneralProfilesLoaded>().Unsubscribe(OnGeneralProfilesLoaded);
            EventService.Aggregator.GetEvent<RoleHeadersLoaded>().Unsubscribe(OnRoleHeadersLoaded);
            EventService.Aggregator.GetEvent<ScreenshotLoaded>().Unsubscribe(OnScreenshotLoaded);
        }

        #region Properties

        /// <summary>
        /// The list order fixes the meaning of NaviSelectedIndex, from 0 for the start page to 4
        /// for test and assign. The start item has no predicate. Each later item is gated by the
        /// CanExecute method of its page, and these require progressively more of the
        /// configuration.
        /// </summary>
        private IEnumerable<NavItemVM> PopulateNavItems()
        {
            return new List<NavItemVM>
                       {
                           new NavItemVM("/StartPage", new Thickness(-15, 0, 0, 0), LanguageHandler.GetLocalizedString("Configurator_AppView_NavigationPanelItemStart"), null),
                           new NavItemVM("/TargetDialogPage", new Thickness(-30, 0, 0, 0), LanguageHandler.GetLocalizedString("Configurator_AppView_NavigationPanelItemTargetDialog"), new Func<bool>(CanExecuteTargetDialog)),
                           new NavItemVM("/ScreenshotPage", new Thickness(-30, 0, 0, 0), LanguageHandler.GetLocalizedString("Configurator_AppView_NavigationPanelItemCaptureScreen"), new Func<bool>(CanExecuteScreenshot)),
                           new NavItemVM("/ConnectPage", new Thickness(-30, 0, 0, 0), LanguageHandler.GetLocalizedString("Configurator_AppView_NavigationPanelItemConnect"), new Func<bool>(CanExecuteConnect)),
                           new NavItemVM("/TestAndAssignPage", new Thickness(-30, 0, 0, 0), LanguageHandler.GetLocalizedString("Configurator_AppView_NavigationPanelItemTestAndAssign"), new Func<bool>(CanExecuteTestAndAssign))
                       };
        }

        /// <summary>
        /// Built on first read from PopulateNavItems; the setter raises a change only when a
        /// different instance is assigned.
        /// </summary>
        public NavPanelVM NavVM
        {
            get
            {
                if (navVM == null)
                {
                    navVM = new NavPanelVM(PopulateNavItems());
                }
                return navVM;
            }

            set
            {
                if (navVM == value) return;
                navVM = value;
                OnPropertyChanged(NavVMPropertyName);
            }
        }

        public string CurrentConfigurationName
        {
            // Shows "--" in the status bar when no configuration is open.
            get { if (Model.CurrentConfiguration != null) return Model.CurrentConfiguration.Header.Name; else return "--"; }
        }

        public string SaveButtonType
        {
            get
            {
                // Enum name as text, for example "Nothing" on the start page and "DropDownButton"
                // on the other pages.
                return BType.ToString();
            }
        }


        #region BUTTONs Nav, Next, Save

        public string btnPreviousText
        {
            get
            {
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AppView_btnPreviousText");
            }
        }

        public string btnNextText
        {
            get
            {
                // On the last page (index 4) Next becomes Save and Close, matching
                // OnButtonNextClicked, which saves with CloseInfo there.
                if (NaviSelectedIndex == 4)
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AppView_btnSaveAndCloseText");
                else return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_AppView_btnNextText");
            }
        }

        public Visibility AllowNavigationButtonVisibility
        {
            get
            {
                // Previous and Next are hidden on the start page and shown on all other pages.
                if (m_NaviSelectedIndex == 0)
                    return Visibility.Collapsed;
                else return Visibility.Visible;
            }
        }

        #endregion

        #region Statusbar - Errors Saved

        public string ErrorMessages
        {
            get
            {
                // The status bar info is created lazily, and its ErrorsInfo changes are forwarded
                // as ErrorMessages through sbInfo_PropertyChanged.
                if (sbInfo == null)
                {
                    sbInfo = new StatusBarInfo();
                    sbInfo.PropertyChanged += sbInfo_PropertyChanged;
                }
                return sbInfo.ErrorsInfo;
            }
        }

        public Visibility CurrentConfiguationVisibility
        {
            get
            {
                // Hides the configuration name in the status bar while nothing is open.
                if (Model.CurrentConfiguration == null) return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        public string Dot
        {
            get
            {
                // Builds a one-character string from a fixed numeric character code.
                return Convert.ToChar(9679).ToString();
            }
        }

        void sbInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only ErrorsInfo changes are passed on, under the name this view model exposes.
            if (e.PropertyName.Equals("ErrorsInfo"))
                OnPropertyChanged("ErrorMessages");
        }

        #endregion

        public bool AreContextButtonsEnabled
        {
            get
            {
                // Context buttons need an open configuration and Model.CurrentUserHasRights.
                return (Model.CurrentConfiguration != null && HasRights);
            }
        }

        public bool CanImportConfiguration
        {
            get
            {
                // Importing needs no open configuration plus rights. ImportConfigurationCmd checks
                // only the page index.
                return (Model.CurrentConfiguration == null && HasRights);
            }
        }
        

        public ISCExecutor SCExecutor { get; set; }

        /// <summary>
        /// Defines which view is instantiated as shell
        /// </summary>
        public AppView View { get; set; }

        /// <summary>
        /// Viewmodel for sample and recognitionarea tabpage
        /// </summary>
        public CapturePageViewModel CapturePageViewModel { get; set; }

        /// <summary>
        /// Viewmodel for indexdata tabpage
        /// </summary>
        public ConfigurePageViewModel ConfigurePageViewModel { get; set; }

        /// <summary>
        /// Viewmodel for opening config, selection of smartconnect type, 
        /// changing config name, targetcabinet 
        /// </summary>
        public StartPageViewModel StartPageViewModel { get; set; }

        /// <summary>
        /// Viewmodel for targetselection
        /// </summary>
        public TargetDialogViewModel TargetDialogViewModel { get; set; }

        /// <summary>
        /// Viewmodel for assignmentrules and testing
        /// </summary>
        public TestAndAssignPageViewModel TestAndAssignPageViewModel { get; set; }

        public ConnectPageViewModel ConnectPageViewModel { get; set; }

        /// <summary>
        /// Gets or sets the selected navigation index.
        /// </summary>
        /// <value>The selected navigation index.</value>
        public int NaviSelectedIndex
        {
            get { return m_NaviSelectedIndex; }

            set
            {
                // The old index is recorded on every write, even when the value is unchanged, so
                // StayOnPage can step back.
                PrevNavigateIdx = m_NaviSelectedIndex;
                m_NaviSelectedIndex = value;
                // Returning to the start page arms ComingFromStartPage again.
                if (value == 0)
                    ComingFromStartPage = true;
                OnPropertyChanged("NaviSelectedIndex");
                OnPropertyChanged("AllowNavigationButtonVisibility");
                
                // The Prev, Next and Import enablement and the button labels depend on the new
                // index.
                RaiseCanExecuteEventsForNavButtons();
                SetButtonType(value);
            }
        }

        private void SetButtonType(int value)
        {
            // Index 0 shows no save button; any other index shows the drop-down save button.
            if (value == 0) 
                BType = AppViewButtonType.Nothing;
            else
                BType = AppViewButtonType.DropDownButton;
            OnPropertyChanged("SaveButtonType");
        }

        /// <summary>
        /// Gets or sets the navigate URI.
        /// </summary>
        /// <value>The navigate URI.</value>
        public string NavigateUri
        {
            get { return m_NavigateUri; }
            set
            {
                // There is no equality check, so assigning the same route still raises
                // NavigateUri.
                m_NavigateUri = value;
                OnPropertyChanged("NavigateUri");
            }
        }

        /// <summary>
        /// Gets or sets the load indicator visibility.
        /// </summary>
        /// <value>The load indicator visibility.</value>
        public Visibility ProcessingIndicatorVisibility
        {
            get { return m_ProcessingIndicatorVisibility; }

            set
            {
                // Only ProcessingIndicatorOpacity is announced; the visibility property raises no
                // change notification of its own.
                m_ProcessingIndicatorVisibility = value;
                OnPropertyChanged("ProcessingIndicatorOpacity");
            }
        }
        
        public double ProcessingIndicatorOpacity
        {
            get
            {
                // Visible maps to 1; Collapsed and any other value map to 0.
                if (ProcessingIndicatorVisibility == Visibility.Visible) return 1;
                else return 0;
            }
        }

        /// <summary>
        /// Read from the model on each access. OnRightsChanged raises its change notification.
        /// </summary>
        public bool HasRights { get { return Model.CurrentUserHasRights; } }




        /// <summary>
        /// Turns the save outcome into navigation. None returns to the page stored in
        /// PrevNavigateUri and PrevNavigateIdx. Close closes the configuration and shows the start
        /// page. StartNew loads a new configuration of e.scType. Other states are ignored.
        /// </summary>
        private void SaveManager_StateChanged(object sender, StateChangedEventArgs e)
        {
            switch (e.State)
            {
                case SaveState.None:
                    StayOnPage();
                    break;
                    
                case SaveState.Close:
                    CloseCurrentConfiguration();
                    GoToStartPage();
                    break;
                    
                case SaveState.StartNew:

                    Model.StartLoadingNewConfiguration(e.scType);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The login starts once the shell is loaded; its result arrives through LoginFinished and
        /// OnLoginFinished.
        /// </summary>
        void View_Loaded(object sender, RoutedEventArgs e)
        {
            App.Instance.SCC.LogIn();
        }

        /// <summary>
        /// The indicator is hidden first. PostToStatus chooses between a modal error dialog (false)
        /// and a status bar message (true).
        /// </summary>
        private void mediator_PingTimeoutExpired(object sender, PingTimeoutExpiredEventArgs e)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;

            if (!e.PostToStatus)
            {
                ErrorDialogArgs args = new ErrorDialogArgs();
                args.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_RuntimePingTimeoutMainInstruction");
                args.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_RuntimePingTimeoutExpired");
                MessageBoxService.ErrorDialog(args);

            }
            else
                EventService.Aggregator.GetEvent<StatusBarErrorFired>().Publish(new StatusBarErrorEventArgs()
                                                                        {
                                                                            Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_StatusMessages_RuntimeNotRunning")
                                                                        });
        }

        /// <summary>
        /// Only a DuplicateConfigurationsException produces a dialog; any other error is not
        /// handled here. On success the pending action in parameter runs once, then the status bar
        /// fields are refreshed.
        /// </summary>
        public void OnSaveCurrentConfigurationFinished(SaveConfigurationFinishedEventArgs args)
        {
            if (args.Error != null)
            {
                if (args.Error is DuplicateConfigurationsException)
                {
                    ErrorDialogArgs ea = new ErrorDialogArgs();
                    ea.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_NameNotUniqueMainInstruction");
                    ea.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_NameOfConfigurationsNotUniqe");
                    MessageBoxService.ErrorDialog(ea);
                }
            }
            else
            {
                if (parameter != null)
                {
                    // Example: parameter = true loads a new configuration of tempSCType. A Guid
                    // value loads that stored configuration. false closes the configuration and
                    // sets index 0, whose setter also arms ComingFromStartPage.
                    if (parameter is bool && (bool)parameter)
                        Model.StartLoadingNewConfiguration(tempSCType);
                    else if (parameter is Guid)
                        Model.StartLoadingSmartConnectConfiguration((Guid)parameter);
                    else if (parameter is bool && (bool)parameter == false)
                    {
                    CloseCurrentConfiguration();
                    NaviSelectedIndex = 0;
                    }
                    // Cleared so the action cannot run again on a later save.
                    parameter = null;
                }
                RaiseStatusBarEvents();
            }

        }

        /// <summary>
        /// A null configuration removes the screenshot mark. The name and visibility are refreshed
        /// in every case.
        /// </summary>
        public void OnConfigurationChanged(ConfigurationChangedEventArgs e)
        {
            if (e.Configuration == null)
            {
                View.IsScreenshotAvailable = false;
            }
            RaiseStatusBarEvents();
        }

        /// <summary>
        /// Once a configuration has started, the indicator is hidden, enablement and status are
        /// refreshed and the screenshot mark is cleared. The view then jumps to the furthest
        /// available page; for example, a configuration without a target gives index 1.
        /// </summary>
        public void OnSmartConnectConfigurationStarted(SmartConnectConfigurationStartedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
            RaiseCanExecuteEventsForNavItems();
            RaiseStatusBarEvents();
            View.IsScreenshotAvailable = false;
            NaviSelectedIndex = CalculateCurrentAvailablePage();
        }

        /// <summary>
        /// Raises the two status bar properties that depend on the current configuration.
        /// </summary>
        private void RaiseStatusBarEvents()
        {
            OnPropertyChanged("CurrentConfigurationName");
            OnPropertyChanged("CurrentConfiguationVisibility");
        }

        // new Target or we get new screenshot
        public void OnScreenshotLoaded(ScreenshotLoadedEventArgs args)
        {
            // The screenshot mark is set only when the event carries a face sample; otherwise its
            // state is left unchanged.
            ProcessingIndicatorVisibility = Visibility.Collapsed;

            if (args.ScreenshotFaceSample != null) View.IsScreenshotAvailable = true;
        }

        //neuer FaceSample (from RecogPage)
        public void OnScreenshotChanged(ScreenshotChangedEventArgs args)
        {

            // A new face sample marks the screenshot as available and refreshes enablement. The
            // frame is navigated directly to the screenshot page and the index is set to 2.
            // NavigateUri is not assigned, so m_NavigateUri keeps its previous route.
            if (args.NewFaceSample != null)
            {
                // Gruene Marke erscheint neben Screenshot auf Seite
                View.IsScreenshotAvailable = true;
                RaiseCanExecuteEventsForNavItems();

                // auf Screenshotseite wechseln
                View.ContentFrame.Navigate(new Uri("/ScreenshotPage", UriKind.Relative));
                NaviSelectedIndex = 2;
            }

        }


        /// <summary>
        /// Shows a contextbased messagebox. Called by EventAggregator
        /// </summary>
        /// <param name="e">The <see cref="RalviVik.Silverlight.SCConfigurator.Common.EventArgs.ShowMessageBoxEventArgs"/> instance containing the event data.</param>
        public void OnShowMessageBoxFired(ShowMessageBoxEventArgs e)
        {
            // Error, Info and Warning each open a dialog with a localised title. Changed opens
            // nothing. After any type the indicator is hidden.
            switch (e.MessageBoxType)
            {
                case MessageType.Error:
                    {
                        RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.ErrorDialogArgs errorArgs =
                            new RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.ErrorDialogArgs();
                        errorArgs.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleError");
                        errorArgs.MainText = e.Message;
                        errorArgs.SecondaryText = e.SecondaryText;
                        errorArgs.Exception = e.MessageError;
                        MessageBoxService.ErrorDialog(errorArgs);
                        break;
                    }
                case MessageType.Info:
                    {
                        RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.InfoDialogArgs messageBoxInfo =
                            new RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.InfoDialogArgs();
                        messageBoxInfo.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleInfo");
                        messageBoxInfo.MainText = e.Message;
                        messageBoxInfo.SecondaryText = e.SecondaryText;

                        MessageBoxService.InfoDialog(messageBoxInfo);
                        break;
                    }
                case MessageType.Warning:
                    {
                        RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.WarningDialogArgs messageBoxWarning = 
                            new RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs.WarningDialogArgs();
                        messageBoxWarning.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleWarning");
                        messageBoxWarning.MainText = e.Message;
                        messageBoxWarning.SecondaryText = e.SecondaryText;

                        MessageBoxService.WarningDialog(messageBoxWarning);
                        break;
                    }
                case MessageType.Changed:
                    {
                        break;
                    }

            }
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }

        public void OnCommunicationErrorOccured(CommunicationErrorEventArgs args)
        {
            // Without an exception, the dialog's secondary text stays empty.
            string message = string.Empty;
            if (args.Error != null)
                message = args.Error.Message;
            ErrorDialogArgs ea = new ErrorDialogArgs();
            ea.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleError");
            ea.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_CommunicationErrorTitle");
            ea.SecondaryText = message;
            MessageBoxService.ErrorDialog(ea);
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Like the other Loaded handlers, this one only hides the indicator. There is no counter,
        /// so when two loads run at once the first to finish hides it.
        /// </summary>
        public void OnRoleHeadersLoaded(RoleHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }

        public void OnGeneralProfilesLoaded(GeneralProfilesLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Called after new headers have been stored.
        /// </summary>
        /// <param name="e"></param>
        public void OnConfigurationCallback(ConfigurationCallbackEventArgs e)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }

        public void OnUserHeadersLoaded(UserHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }


        public void OnOCRHeadersLoaded(OCRHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;

        }
        /// <summary>
        /// Shared by the search, store and info dialog types subscribed in SubscribeToEvents.
        /// </summary>
        public void OnDialogLoaded<T>(DialogLoadedArgs<T> args) where T : DialogHeader
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }


        public void OnRightsChanged(RightsChangedEventArgs e)
        {
            // Only a change of the ModifySmartConnect right triggers a HasRights change
            // notification.
            if (e.Right == DWFunctionalRights.ModifySmartConnect) OnPropertyChanged("HasRights");
        }

        public void OnFileCabinetHeadersLoaded(FileCabinetHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }

        public void OnSaveConfiguratonStarted(SaveConfigurationStartedEventArgs e)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
        }
        public void OnSaveConfiguratonFinished(SaveConfigurationFinishedEventArgs e)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }
        public void OnDialogHeadersLoaded(DialogHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }



        /// <summary>
        /// The screenshot mark is restored when the configuration carries stored image data.
        /// Enablement and the status bar are then refreshed and the view moves to the furthest
        /// available page.
        /// </summary>
        public void OnSmartConnectLoaded(SmartConnectLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;

            if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image != null &&
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length > 0)
                View.IsScreenshotAvailable = true;

            RaiseCanExecuteEventsForNavItems();
            RaiseStatusBarEvents();

            NaviSelectedIndex = CalculateCurrentAvailablePage();

            // The version transformation runs after the page index has been computed. When it
            // reports a change, the user gets an info dialog.
            bool transformed = Transformer.TransformConfigurationToCurrentVersion(args.LoadedConfiguration);
            if (transformed)
            {
                InfoDialogArgs ea = new InfoDialogArgs();
                ea.Title = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_GeneralStrings_titleInfo");
                ea.MainText = App.Instance.SCC.LanguageHandler.GetLocalizedString("SCC_Info_ConfigTransformed");
                ea.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("SCC_Info_ConfigTransformedSec");


                MessageBoxService.InfoDialog(ea);
            }
        }

        #region SmartConnect Events
        public void OnSmartConnectHeadersLoaded(SmartConnectHeadersLoadedEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Collapsed;
        }

        #endregion SmartConnect Events

        #region private Handlers

        #region VM-Events

        /// <summary>
        /// The start page handlers follow one pattern: show the indicator, then start the model
        /// call. The matching Loaded or Callback handler hides the indicator again.
        /// </summary>
        private void StartPageViewModel_SmartConnectHeadersStartLoading(object sender, SmartConnectHeadersLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingSmartConnectHeaders();
        }
        private void ConnectPageViewModel_StartLoadingOCRHeaders(object sender, OCRHeadersLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingOCRHeaders();
        }

        private void StartPageViewModel_SmartConnectHeaderSaveStart(object sender, SmartConnectHeaderSaveEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.SaveSmartConnectHeader(args.Header);
        }

        private void StartPageViewModel_SmartConnectConfigurationDefaultStartLoading(
            object sender, SmartConnectConfigurationStartingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;

            // The type is stored for OnSaveCurrentConfigurationFinished before the save manager is
            // asked to start a new configuration.
            tempSCType = args.SCType;
            StartNewConfiguration(tempSCType);
        }

        private void StartPageViewModel_SmartConnectConfigurationStartLoading(
            object sender, SmartConnectLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;

            Model.StartLoadingSmartConnectConfiguration(args.LoadingConfigurationGuid);
        }

     
        /// <summary>
        /// Deleting starts without showing the processing indicator.
        /// </summary>
        private void StartPageViewModel_SmartConnectConfigurationStartDeleting(
            object sender, SmartConnectDeletingEventArgs args)
        {
            Model.StartDeletingSmartConnectConfiguration(args.ConfigID);
        }


        /// <summary>
        /// Duplication passes only the Guid of the selected header to the model.
        /// </summary>
        private void StartPageViewModel_StartDuplicateOfConfiguration(object sender, SmartConnectHeader header)
        {
            Model.DuplicateConfiguration(header.Guid);
        }


        private void TargetDialogViewModel_FileCabinetHeadersStartLoading(
            object sender, FileCabinetHeadersLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingFileCabinetHeaders();
        }

        private void TargetDialogViewModel_DialogHeadersStartLoading(object sender,
                                                                     DialogHeadersLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingDialogHeaders(args.DialogTypesToLoad);
        }

        /// <summary>
        /// The same method serves all three dialog types; T only types the args, and the header is
        /// passed to the model.
        /// </summary>
        private void TargetDialogViewModel_DialogStartLoading<T>(object sender, DialogLoadingArgs<T> args) where T : DialogHeader
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingDialog(args.Header);
        }

        /// <summary>
        /// Assigning a dialog changes what the later pages allow, so all enablement is re-queried.
        /// </summary>
        void TargetDialogViewModel_DialogAssigned(object sender, object dlg)
        {
            RaiseCanExecuteEventsForNavItems();
        }

        /// <summary>
        /// Ignored when no configuration is open; copyToClipboard is passed to the executor
        /// unchanged.
        /// </summary>
        private void TestPageViewModel_StartTestConfiguration(object sender, bool copyToClipboard)
        {
            if (Model.CurrentConfiguration != null)
            {
                ProcessingIndicatorVisibility = Visibility.Visible;
                SCExecutor.TestConfiguraton(Model.CurrentConfiguration, copyToClipboard);
            }
        }

        void TestAndAssignPageViewModel_StartExecConfiguration(object sender)
        {
            if (Model.CurrentConfiguration != null)
            {
                ProcessingIndicatorVisibility = Visibility.Visible;
                SCExecutor.ExecuteConfiguraton(Model.CurrentConfiguration);
            }
        }

        /// <summary>
        /// Starts two loads at once. Either completion hides the indicator, because both Loaded
        /// handlers collapse it.
        /// </summary>
        void TestAndAssignPageViewModel_StartLoadingUsersAndRoles(object sender)
        {
            if (Model.CurrentConfiguration != null)
            {
                ProcessingIndicatorVisibility = Visibility.Visible;
                Model.StartLoadingUserHeaders();
                Model.StartLoadingRoleHeaders();
            }
        }

        /// <summary>
        /// If the target dialog presenter has no DP, the dialog is loaded through the model.
        /// Otherwise its Dialog property is read by reflection and published as DialogLoaded with
        /// the current time. The "as" cast yields null when the value is not a Dialog&lt;T&gt;.
        /// </summary>
        private void ConnectPageViewModel_StartLoadingDialog<T>(object sender, DialogLoadingArgs<T> args) where T : DialogHeader
        {
            ProcessingIndicatorVisibility = Visibility.Visible;

            if (TargetDialogViewModel.Presenter.DP == null)
                Model.StartLoadingDialog(args.Header);
            else
            {
                EventService.Aggregator.GetEvent<DialogLoaded<T>>()
                    .Publish(new DialogLoadedArgs<T>()
                    {
                        LoadedDialog = TargetDialogViewModel.Presenter.DP.GetType().GetProperty("Dialog").GetValue(TargetDialogViewModel.Presenter.DP, null) as Dialog<T>,
                        LoadingFinishTime = DateTime.Now
                    });

                ProcessingIndicatorVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// IsClipboardOnly is passed to the executor's capture call unchanged.
        /// </summary>
        private void CapturePage_CaptureScreenshotClicked(object sender, ScreenshotLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            SCExecutor.CaptureScreenshot(args.IsClipboardOnly);
        }
        void ConfigurePageViewModel_StartLoadingOCRHeaders(object sender, OCRHeadersLoadingEventArgs args)
        {
            ProcessingIndicatorVisibility = Visibility.Visible;
            Model.StartLoadingOCRHeaders();
        }


        #endregion VM-Events

        #region NavPanel


        /// <summary>
        /// Occurs when another item in the navigationpanel is selected
        /// </summary>
        /// <param name="args">The <see cref="RalviVik.Silverlight.Controls4.ItemSelectedArgs"/> instance containing the event data.</param>
        private void OnItemSelected(ItemSelectedArgs args)
        {
        }

        /// <summary>
        /// Handles the <see cref="NavigationPanelItemChange"/> command.
        /// </summary>
        /// <param name="args"></param>
        private void OnNavigationPanelItemChanged(ItemSelectedArgs args)
        {
            // SelectedObject is cast with "as" and dereferenced, so it must be a
            // NavigationPanelItem whose Tag holds a route such as "/ConnectPage".
            string targetPage = (args.SelectedObject as NavigationPanelItem).Tag as string;
            // Captured before any navigation, so the NavigatedOut switch below addresses the page
            // being left and StayOnPage can return to it.
            PrevNavigateUri = NavigateUri;

            // Choosing the start item with a configuration open leads through a save with
            // SaveType.Modify. From the target dialog page (index 1), SetDialog runs first and its
            // callback then performs the save.
            if ((args.SelectedObject as NavigationPanelItem).position == ItemPosition.First && Model.CurrentConfiguration != null)
            {
                if (m_NaviSelectedIndex == 1)
                    TargetDialogViewModel.SetDialog(() => OnNavigationPanelItemChangedCallback(args));
                else
                    SaveManager.PerformSave(SaveType.Modify);
            }
            else
            {
                // Checks use m_NaviSelectedIndex and PrevNavigateIdx as they stand when the
                // command runs. Example: index 2 with previous index 1, after the start page was
                // left, gives diaInfo true.
                bool diaInfo;
                if (!ComingFromStartPage)
                    diaInfo = (m_NaviSelectedIndex == 1 && PrevNavigateIdx == 0) || (m_NaviSelectedIndex == 2 && PrevNavigateIdx == 1) || (m_NaviSelectedIndex == 1 && PrevNavigateIdx == 2);
                else
                    diaInfo = false;
                // Where this holds, the route is assigned only in
                // OnNavigationPanelItemChangedCallback, after TargetDialogViewModel.SetDialog has
                // finished.
                if (diaInfo ||
                    (!ComingFromStartPage && m_NaviSelectedIndex == 1))
                {
                    TargetDialogViewModel.SetDialog(() => OnNavigationPanelItemChangedCallback(args));
                }
                else
                {
                    // The first move from the start page to any other item clears the flag, so
                    // later moves take the SetDialog path described above.
                    if (ComingFromStartPage && (args.SelectedObject as NavigationPanelItem).position != ItemPosition.First)
                        ComingFromStartPage = false;
                    NavigateUri = (args.SelectedObject as NavigationPanelItem).Tag as string;
                }
            }

            // NavigatedOut is called even when the actual navigation waits for SetDialog or a
            // save. The screenshot page has no case here or in the next switch.
            switch (PrevNavigateUri)
            {
                case "/StartPage":
                    StartPageViewModel.NavigatedOut();
                    break;
                case "/TargetDialogPage":
                    TargetDialogViewModel.NavigatedOut();
                    break;
                case "/ConnectPage":
                    ConnectPageViewModel.NavigatedOut();
                    break;
                case "/TestAndAssignPage":
                    TestAndAssignPageViewModel.NavigatedOut();
                    break;
            }

            // The target page is told it was entered, based on the Tag read before any deferral.
            switch (targetPage)
            {
                case "/StartPage":
                    StartPageViewModel.NavigatedTo();
                    break;
                case "/TargetDialogPage":
                    TargetDialogViewModel.NavigatedTo();
                    break;
                case "/ConnectPage":
                    ConnectPageViewModel.NavigatedTo();
                    break;
                case "/TestAndAssignPage":
                    TestAndAssignPageViewModel.NavigatedTo();
                    break;
            }
        }

        /// <summary>
        /// Runs after SetDialog completes and repeats the start item check. It then either saves
        /// with Modify or assigns the route.
        /// </summary>
        private void OnNavigationPanelItemChangedCallback(ItemSelectedArgs args)
        {
            if ((args.SelectedObject as NavigationPanelItem).position == ItemPosition.First && Model.CurrentConfiguration != null)
                SaveManager.PerformSave(SaveType.Modify);
            else
                NavigateUri = (args.SelectedObject as NavigationPanelItem).Tag as string;
        }

        #endregion NavPanel

        /// <summary>
        /// Handles the <see cref="DropDownContextItemClicked"/> command.
        /// </summary>
        /// <param name="args">The arguments.</param>
        private void OnDropDownContextItemClicked(object args)
        {
            // A RoutedEventArgs parameter saves with SaveType.NoInfo and skips the menu switch.
            if (args is RoutedEventArgs)
            {
                SaveManager.PerformSave(SaveType.NoInfo);
                return;
            }
            if (args is ContextMenuClickedArgs)
            {
                // The menu item is identified by its string; unknown names do nothing.
                switch ((args as ContextMenuClickedArgs).Item as string)
                {
                    case "itemNewSearch":
                        ProcessingIndicatorVisibility = Visibility.Visible;
                        StartNewConfiguration(SmartConnectType.SmartSearch);
                        break;
                    case "itemNewIndex":
                        ProcessingIndicatorVisibility = Visibility.Visible;
                        StartNewConfiguration(SmartConnectType.SmartIndexEnhancement);
                        break;
                    case "itemSave":
                        SaveManager.PerformSave(SaveType.NoInfo);
                        break;
                    case "itemSaveAs":
                        SaveManager.PerformSave(SaveType.NameInfo);
                        break;
                    case "itemSaveAndClose":
                        SaveManager.PerformSave(SaveType.CloseInfo);
                        break;
                    case "itemClose":
                        // Recording the current page lets a SaveState.None outcome of this Modify
                        // save return here through StayOnPage.
                        PrevNavigateIdx = NaviSelectedIndex;
                        PrevNavigateUri = NavigateUri;
                        SaveManager.PerformSave(SaveType.Modify);
                        break;
                    case "itemSaveToFile":
                        SaveConfigurationToFile();
                        break;
                }


            }

        }

        /// <summary>
        /// Writes the current configuration to a user-chosen XML file with XmlSerializer. With no
        /// configuration open, an error dialog is shown and nothing is written.
        /// </summary>
        private void SaveConfigurationToFile()
        {
            if (Model.CurrentConfiguration == null)
            {
                ErrorDialogArgs ea = new ErrorDialogArgs();
                ea.Title = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_titleError");
                ea.MainText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ErrorNoConfigToExport");
                ea.SecondaryText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ErrorNoConfigToExport_sec");


                MessageBoxService.ErrorDialog(ea);
                return;
            }


            System.IO.Stream stream = null;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "XML Files (*.xml)|*.xml";

            // ShowDialog returns a nullable bool; a cancelled dialog writes nothing.
            if (dlg.ShowDialog() == true)
            {
                stream = dlg.OpenFile();
                XmlSerializer x = new XmlSerializer(typeof(SmartConnectConfiguration));
                try
                {
                    // A serialization failure is caught and shown with its message appended to the
                    // localised secondary text.
                    x.Serialize(stream, Model.CurrentConfiguration);
                }
                catch (Exception ex)
                {
                    ErrorDialogArgs ea = new ErrorDialogArgs();
                    ea.Title = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_titleError");
                    ea.MainText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ExportError");
                    ea.SecondaryText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ExportError_sec") + "\n" + ex.Message;


                    MessageBoxService.ErrorDialog(ea);
                }
                finally
                {
                    // The stream opened from the dialog is closed in every case after the file was
                    // chosen.
                    stream.Close();

                }
            }

        }

        /// <summary>
        /// Reads a user-chosen XML file into a SmartConnectConfiguration. On success it makes the
        /// result the current configuration and announces it the same way a server load does.
        /// </summary>
        public void LoadConfigurationFromFile()
        {

            OpenFileDialog d = new OpenFileDialog();
            d.Multiselect = false;
            d.Filter = "XML Files (.xml)|*.xml|All Files (*.*)|*.*";
            d.FilterIndex = 1;
            if (d.ShowDialog() == true)
            {
                // The whole file is read into a string before parsing. A failure while reading is
                // not caught by the inner catch; the outer block only disposes the reader.
                StreamReader sr = d.File.OpenText();
                try
                {
                    string contents = sr.ReadToEnd();
                    StringReader stringReader = new StringReader(contents);
                    XmlReader xr = XmlReader.Create(stringReader);
                    XmlSerializer x = new XmlSerializer(typeof(SmartConnectConfiguration));
                    try
                    {

                        // A null result or a different type leaves the model untouched, and no
                        // message is shown.
                        SmartConnectConfiguration conf = x.Deserialize(xr) as SmartConnectConfiguration;

                        if (conf != null)
                        {
                            // The import gets a fresh Guid, so it does not carry the identity of
                            // the exported configuration.
                            conf.Header.Guid = Guid.NewGuid();
                            this.Model.CurrentConfiguration = conf;
                            Model.CleanUpConfiguration(conf);
                            // Publishing SmartConnectLoaded runs OnSmartConnectLoaded here: the
                            // screenshot mark, enablement, the page jump and the version
                            // transformation check.
                            EventService.Aggregator.GetEvent<SmartConnectLoaded>().Publish(new SmartConnectLoadedEventArgs() { LoadedConfiguration = conf, LoadedFinishedTime = DateTime.Now });

                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorDialogArgs ea = new ErrorDialogArgs();
                        ea.Title = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_titleError");
                        ea.MainText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ConfigImportError");
                        ea.SecondaryText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ConfigImportError_sec") + "\n" + ex.Message;


                        MessageBoxService.ErrorDialog(ea);

                    }
                    finally
                    {
                        // The XML and string readers are closed whether or not deserialization
                        // succeeded.
                        xr.Close();
                        stringReader.Close();
                        stringReader.Dispose();


                    }




                }
                finally
                {
                    sr.Dispose();
                }


            }

        }



        /// <summary>
        /// The import button is visible only on the start page, matching
        /// OnImportConfigurationCanExecute.
        /// </summary>
        public Visibility ImportButtonVisibility
        {
            get
            {
                if (NaviSelectedIndex == 0)
                    return Visibility.Visible;
                else return Visibility.Collapsed;
            }
        }

        public string ImportButtonToolTip
        {
            get
            {
                return App.Instance.SCC.LangWrapper.GetString("Configurator_AppView_DropDownButtonContextItemImport");
            }
        }

        private void OnImportConfiguration(object o)
        {
            LoadConfigurationFromFile();
        }
        /// <summary>
        /// Enabled only on the start page (index 0).
        /// </summary>
        private Boolean OnImportConfigurationCanExecute(object o)
        {
            if (NaviSelectedIndex == 0)
                return true;
            else
                return false;

        }



        /// <summary>
        /// Handles the <see cref="ButtonPrevClick"/> command.
        /// </summary>
        /// <param name="o">The command parameter.</param>
        private void OnButtonPrevClicked(object o)
        {

            // Stops at 0; each step goes through the NaviSelectedIndex setter, which records
            // PrevNavigateIdx and refreshes the buttons.
            if (NaviSelectedIndex > 0)
            {
                NaviSelectedIndex--;
            }
        }

        private Boolean OnButtonPrevCanExecute(object o)
        {
            if (NaviSelectedIndex == 0) return false;
            else return true;
        }

        private void OnButtonNextClicked(object o)
        {

            // Indices 0 to 3 advance by one; at 4 the button saves and closes instead, matching
            // btnNextText.
            if (NaviSelectedIndex < 4)
            {
                NaviSelectedIndex++;
            }
            else
                if (NaviSelectedIndex == 4)
                {
                    // Save and close
                    SaveManager.PerformSave(SaveType.CloseInfo);
                }
        }

        private Boolean OnButtonNextCanExecute(object o)
        {
            // Next is enabled only when the configuration meets the needs of the following page.
            // At 1 it needs a target. At 2 and 3 it needs a dialog Guid and image data. The start
            // page (0) never enables it, while 4 and any other index always do.
            switch (NaviSelectedIndex)
            {
                case 0: return false;
                case 1:
                    {
                        if (Model.CurrentConfiguration == null) return false;
                        if (Model.CurrentConfiguration.Header.Target == null) return false;
                        return true;
                    }
                case 2:
                    {
                        if (Model.CurrentConfiguration == null) return false;
                        if (Model.CurrentConfiguration.Header.Target == null) return false;
                        if (Model.CurrentConfiguration.Header.Target.DialogGuid == Guid.Empty) return false;
                        if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length == 0) return false;
                        return true;

                    }
                case 3:
                    {
                        if (Model.CurrentConfiguration == null) return false;
                        if (Model.CurrentConfiguration.Header.Target == null) return false;
                        if (Model.CurrentConfiguration.Header.Target.DialogGuid == Guid.Empty) return false;
                        if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image == null ||
Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data == null ||
Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length == 0) return false;
                        return true;

                    }
                case 4:
                    
                    return true;
                default:
                    return true;

            }
        }

        /// <summary>
        /// Both casts rely on InitializeViewModels, which registers this handler only on pages
        /// whose DataContext is a page view model.
        /// </summary>
        private void ChildPage_Loaded(object sender, RoutedEventArgs e)
        {
            BaseViewModel vm = (sender as Page).DataContext as BaseViewModel;
            vm.LoadInitialData();
        }

        /// <summary>
        /// Restores both the route and the index recorded before the last navigation; the index
        /// setter overwrites PrevNavigateIdx again.
        /// </summary>
        private void StayOnPage()
        {
            NavigateUri = PrevNavigateUri;
            NaviSelectedIndex = PrevNavigateIdx;
        }



        /// <summary>
        /// Moves to the start page and shows a session expired dialog. Its confirmation triggers a
        /// fresh login, carrying e.Tag through the dialog.
        /// </summary>
        public void OnSessionLost(SessionLostEventArgs e)
        {
            GoToStartPage();

            RaiseCanExecuteEventsForNavItems();

            ErrorDialogArgs args = new ErrorDialogArgs();
            args.MainText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ErrorSessionExpired");
            args.SecondaryText = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ErrorSessionExpiredInfo");
            args.Title = App.Instance.SCC.LangWrapper.GetString("Configurator_PopupMessages_ErrorSessionExpiredTitle");
            args.Callback = OnSessionLostConfirm;
            args.Tag = e.Tag;
            MessageBoxService.ErrorDialog(args);
        }

        /// <summary>
        /// A re-login with the Reenter operation is requested, passing on the tag stored in the
        /// dialog args.
        /// </summary>
        private void OnSessionLostConfirm(ErrorDialogArgs e)
        {
            EventService.Aggregator.GetEvent<DoLogin>().Publish(new DoLoginEventArgs()
            {
                Operation = AfterLoginOperation.Reenter,
                IsReLogin = true,
                Tag = e.Tag
            });

        }

        /// <summary>
        /// Asks only when a configuration Guid is given; the event args travel as the dialog tag to
        /// the confirmation handler.
        /// </summary>
        public void OnAskForUnlock(AskForUnlockEventArgs e)
        {
            if (e.ConfigID != Guid.Empty)
            {
                ConfirmDialogArgs args = new ConfirmDialogArgs();
                args.MainText = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_AskForUnlockMain");
                args.SecondaryText = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_AskForUnlockSecondary");
                args.Title = App.Instance.SCC.LangWrapper.GetString("Configurator_GeneralStrings_AskForUnlockTitle");
                args.Tag = e;
                args.Callback = OnAskForUnlockConfirmed;
                MessageBoxService.ConfirmDialog(args);
                return;
            }
        }

        /// <summary>
        /// Only Yes publishes ResponseForUnlock. If the tag is not AskForUnlockEventArgs, the Guid
        /// sent is Guid.Empty.
        /// </summary>
        private void OnAskForUnlockConfirmed(ConfirmDialogArgs e)
        {
            if (e.DialogResult == NotificationWindowButtonType.Yes)
            {
                AskForUnlockEventArgs args = e.Tag as AskForUnlockEventArgs;
                Guid confID = Guid.Empty;
                if (args != null)
                    confID = args.ConfigID;
                EventService.Event<ResponseForUnlock>().Publish(new AskForUnlockEventArgs()
                {
                    AgreeUnlock = true,
                    ConfigID = confID
                });
            }
        }

        public void OnLoginLoading(LoginLoadingEventArgs args)
        {

        }

        /// <summary>
        /// Handles the start action once after login. For Open with a non-empty configuration id,
        /// that configuration is loaded with the new session and the id is cleared.
        /// </summary>
        public void OnLoginFinished(LoginFinishedEventArgs e)
        {
            switch (App.Instance.SCC.iParams.AType)
            {
                case ActionType.CaptureAndImport:
                {
                    break;
                }
                case ActionType.Open:
                {
                    if (App.Instance.SCC.iParams.ConfigurationID != System.Guid.Empty)
                    {
                        Model.StartLoadingSmartConnectConfiguration(App.Instance.SCC.iParams.ConfigurationID, e.LoginInformation.Session);
                        App.Instance.SCC.iParams.ConfigurationID = System.Guid.Empty;
                    }
                    break;
                }
                case ActionType.StartPage:
                    {
                        break;
                    }
            }
            // The action type is reset after every login, so later re-logins do not repeat the
            // start action.
            App.Instance.SCC.iParams.AType = ActionType.None;
        }
        #endregion

        #region Navigation permissions

        /// <summary>
        /// Target dialog page: reachable once any configuration is open.
        /// </summary>
        private bool CanExecuteTargetDialog()
        {
            if (Model.CurrentConfiguration == null) return false;
            return true;
        }

        /// <summary>
        /// Screenshot page: needs a target on the open configuration.
        /// </summary>
        private bool CanExecuteScreenshot()
        {
            if (Model.CurrentConfiguration == null) return false;
            if (Model.CurrentConfiguration.Header.Target == null) return false;
            return true;
        }

        /// <summary>
        /// Connect page: needs a target with a dialog Guid and a face sample whose image has data
        /// of length above 0.
        /// </summary>
        private bool CanExecuteConnect()
        {
            if (Model.CurrentConfiguration == null) return false;
            if (Model.CurrentConfiguration.Header.Target == null) return false;
            if (Model.CurrentConfiguration.Header.Target.DialogGuid == Guid.Empty) return false;
            if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample == null ||
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image == null ||
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data == null ||
                Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length == 0) return false;
            return true;
        }

        /// <summary>
        /// Test and assign page: requires the same as the connect page.
        /// </summary>
        private bool CanExecuteTestAndAssign()
        {
            if (Model.CurrentConfiguration == null) return false;
            if (Model.CurrentConfiguration.Header.Target == null) return false;
            if (Model.CurrentConfiguration.Header.Target.DialogGuid == Guid.Empty) return false;
            if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data == null ||
          Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length == 0) return false;
            return true;
        }
        #endregion
    }
}
