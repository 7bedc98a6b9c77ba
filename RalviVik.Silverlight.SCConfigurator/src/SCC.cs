/*
 * Acts as the shared core of the configurator. The constructor reads the host init parameters,
 * picks the culture and the settings-service address depending on whether it runs as a plugin, and
 * subscribes to aggregator and communicator events. Login requests arrive as DoLogin events and
 * take one of two paths: a WAF token exchange or an interactive dialog. Both paths end in
 * SettingsService.Login, and the LoginFinished event then closes the dialog, marks the user logged
 * in and sets up the desktop data builder. The field tempDoLoginArgs carries the latest request
 * across these asynchronous steps; the class also builds the main view on first use and maps
 * element definitions to view models.
 */
namespace RalviVik.Silverlight.SCConfigurator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using RalviVik.Silverlight.Common;
    using Common;
    using System.Globalization;
    using Common.BussinessObjects;
    using RalviVik.Silverlight.Common.Util;
    using RalviVik.Silverlight.DesktopClient;
    using RalviVik.Silverlight.WAFClient;
    using Common.Wrappers;
    using Common.EventArgs;
    using Localization;
    using Controls4;
    using SCConfigurator.Resources;
    using ViewModels;
    using RalviVik.Settings;

    /// <summary>
    /// MainView model core container. All main view modules and models receive a reference to this object.
    /// </summary>
    public class SCC
    {
        #region Members

        private AppViewModel appViewModel;
        private bool m_IsLoggedIn;
        private LoginModelWnd wndModel;
        private LoginViewWnd loginDialog;
        /// <summary>
        /// Holds the most recent DoLogin request so the token callback and the dialog handler can
        /// pass it on to SettingsService.Login after the user or the WAF responds.
        /// </summary>
        RalviVik.Silverlight.SCConfigurator.Common.EventArgs.DoLoginEventArgs tempDoLoginArgs;
        IDictionary<string, string> initParams;

        #endregion

        public event PublicDelegates.LoginSuccessfulDelegate LoginSuccessful;
        public SettingsServiceManager SettingsService { get; private set; }
        public CultureInfo CurrentCulture { get; private set; }
        public BulkObservableCollection<CultureWrapper> AvailableCultures { get; private set; }
        public DWWafCommunicator Communicator { get; set; }
        public SCCParams iParams { get; set; }
        public bool IsSaved { get; set; }
        public LanguageWrapper LangWrapper { get; set; }

        #region Constructor
        public SCC()
        {
            //attaching the communicator
            this.Communicator = new DWWafCommunicator(App.Current.Host.InitParams);
            // Subscribing here lets the host ask the plugin to close at any time after
            // construction; the handler removes itself after the first call.
            this.Communicator.Subscribe<ClosePluginArgs>(this.OnClosePluginCalled);
            AvailableCultures = new BulkObservableCollection<CultureWrapper>();
            initParams = new Dictionary<string, string>();
            IsSaved = true;
            initParams = App.Current.Host.InitParams;
            // Parameter values are URL-decoded while being mapped onto the SCCParams object.
            iParams = DWParams.FromAppParams<SCCParams>(initParams, System.Windows.Browser.HttpUtility.UrlDecode);

            // Cultures are loaded before the culture branch below, so AvailableCultures is filled
            // whichever mode is chosen.
            PopulateCultures();

            // Outside the plugin, culture and service address come from init parameters with
            // fallbacks; inside the plugin, both are taken from the communicator.
            if (!Communicator.IsDWPlugin)
            {
                this.CurrentCulture = new CultureInfo("en-US");

                if (initParams.ContainsKey("culture"))
                {
                    this.CurrentCulture = new CultureInfo(initParams["culture"]);
                }

                string proxyAddress = initParams.ContainsKey("settingsService") ? initParams["settingsService"] : "http://127.0.0.1:8889/RalviVik/Settings/SettingsService.svc";

                this.SettingsService = new SettingsServiceManager(proxyAddress);
            }
            else
            {
                this.CurrentCulture = new CultureInfo(Communicator.Culture);
                string settingsAddress = Communicator.SettingsServiceAddress;
                this.SettingsService = new SettingsServiceManager(settingsAddress);
            }
            // Must run after CurrentCulture is set, because the handler is created with the
            // culture's name, for example "en-US".
            LanguageHandler = new LocalizationHandler(new LanguageResources(), LanguageResources.ResourceManager, "RalviVik.Silverlight.SCConfigurator", CurrentCulture.Name);
            AttachEventService();
        }
        #endregion

        /// <summary>
        /// Get all avaliable cultures.
        /// </summary>
        public void PopulateCultures()
        {
            var cultures = DWCulturesProvider.GetCultures();
            AvailableCultures.AddRange(cultures);
        }


        /// <summary>
        /// Attach all eventservices
        /// </summary>
        private void AttachEventService()
        {
            EventService.Aggregator.GetEvent<Common.Events.LoginFinished>().Subscribe(this.OnLoginFinished);
            EventService.Aggregator.GetEvent<Common.Events.DoLogin>().Subscribe(this.OnDoLogin);
            EventService.Aggregator.GetEvent<Common.Events.SaveStatusChanged>().Subscribe(this.OnSaveStatusChanged);
        }


        /// <summary>
        /// Called when Login is pressed in any of the views
        /// </summary>
        /// <param name="e"></param>
        public void OnDoLogin(RalviVik.Silverlight.SCConfigurator.Common.EventArgs.DoLoginEventArgs e)
        {
            // Stored before branching, because the relogin and dialog paths finish later in
            // callbacks that read this field.
            tempDoLoginArgs = e;

            if(e.IsReLogin)
            {
                this.InitializeRelogin(e);
            }
            else
            {
                this.LogIn();
            }
        }

        private void InitializeRelogin(RalviVik.Silverlight.SCConfigurator.Common.EventArgs.DoLoginEventArgs e)
        {
            if (this.Communicator.IsDWPlugin)
            {
                // The subscription is made before the request is sent, so the token reply cannot
                // arrive before a handler is listening.
                this.Communicator.Subscribe<LoginTokenArgs>(this.OnLoginTokenRecieved);
                this.Communicator.SendToWaf(new LoginTokenArgs());
            }
            else
            {
                this.ShowLoginDialog();
            }
        }

        public void OnLoginTokenRecieved(DWMessageRecievedEventArgs<LoginTokenArgs> args)
        {
            // Unsubscribing first means each token request is handled exactly once; a later
            // relogin subscribes again.
            this.Communicator.UnSubscribe<LoginTokenArgs>(this.OnLoginTokenRecieved);
            this.SettingsService.loginInfo.LoginToken = args.Data.Token;

            this.SettingsService.Login(tempDoLoginArgs);
        }

        /// <summary>
        /// Called when WAF requested to close the plugin
        /// </summary>
        /// <param name="e"></param>
        public void OnClosePluginCalled(DWMessageRecievedEventArgs<ClosePluginArgs> e)
        {
            // The handler detaches itself, so a repeated close request will not log off twice.
            this.Communicator.UnSubscribe<ClosePluginArgs>(this.OnClosePluginCalled);
            this.SettingsService.Logoff();
        }

        /// <summary>
        /// Called when the save status changes
        /// </summary>
        /// <param name="e"></param>
        public void OnSaveStatusChanged(RalviVik.Silverlight.SCConfigurator.Common.EventArgs.SaveStatusChangedEventArgs e)
        {
            // Only a real change is forwarded. For example, with IsSaved true, an event with
            // IsSaved false sends IsChanged = true and stores false, and a second false event is
            // ignored. Outside the plugin nothing is sent and IsSaved is left unchanged.
            if (this.IsSaved != e.IsSaved)
            {
                if (this.Communicator.IsDWPlugin)
                {
                    this.Communicator.SendToWaf(new PluginChangedArgs() { IsChanged = !e.IsSaved });
                    this.IsSaved = e.IsSaved;
                }

            }
        }

        /// <summary>
        /// Called for login
        /// </summary>
        public void LogIn()
        {
            if (this.Communicator.IsDWPlugin)
            {
                // In plugin mode the token supplied by the host is reused, and Login is called
                // without the stored request arguments.
                this.SettingsService.loginInfo.LoginToken = this.Communicator.LoginToken;
                this.SettingsService.Login();
            }
            else
            {
                ShowLoginDialog();
            }
        }

        private void ShowLoginDialog()
        {
            this.wndModel = new LoginModelWnd(new LoginModel(this.LanguageHandler, "Sample Organization", "demo", "<password>"));
            this.loginDialog = new LoginViewWnd(this.wndModel);
            // Without a close button the user cannot dismiss the dialog; it is closed in
            // OnLoginFinished after a successful login.
            loginDialog.HasCloseButton = false;
            this.loginDialog.Login += OnLogIn;
            this.loginDialog.Show();
        }

        private void OnLogIn(object sender, Controls4.LoginEventArgs e)
        {
            // Detaching the handler and disabling the login control keep a second click from
            // starting another login while one is pending; OnLoginFinished restores both on error.
            this.loginDialog.Login -= OnLogIn;
            this.wndModel.LoginModel.IsLoginEnabled = false;
            this.SettingsService.loginInfo.Organization = e.Organization;
            this.SettingsService.loginInfo.Password = e.Password;
            this.SettingsService.loginInfo.User = e.UserName;
            this.SettingsService.Login(tempDoLoginArgs);
        }

        /// <summary>
        /// Raised when login has returned from WAF with the data.
        /// </summary>
        /// <param name="args"></param>
        public void OnLoginFinished(Common.EventArgs.LoginFinishedEventArgs args)
        {
            if (args.LoginError != null)
            {
                // With no dialog open, as after a plugin-mode login, an error needs no handling
                // here.
                if (this.loginDialog == null)
                    return;
                this.wndModel.LoginModel.IsLoginEnabled = true;
                this.loginDialog.Login += OnLogIn;              
            }
            else
            {
                if(this.loginDialog != null)
                    this.loginDialog.Close();
                // Setting this property raises LoginSuccessful before the desktop service is set
                // up.
                this.IsLoggedIn = true;
                InitDesktopService();
            }
        }

        private void InitDesktopService()
        {
            string desktopServiceUri = null;
            // The address can be overridden by the "desktopAddress" parameter; if that is missing
            // or empty, DesktopDataBuilder.DefaultAddress is used instead.
            App.Instance.SCC.Communicator.Params.TryGetValue("desktopAddress", out desktopServiceUri);
            if (String.IsNullOrEmpty(desktopServiceUri))
            {
                desktopServiceUri = DesktopDataBuilder.DefaultAddress;
            }

            // The Initialized check keeps later logins, such as relogins, from setting up the
            // builder a second time.
            if (!DesktopDataBuilder.Initialized)
            {
                // Registers the settings-service address taken from the active client endpoint,
                // along with the user and organization of the current session.
                DesktopDataBuilder.Init(desktopServiceUri, new RalviVik.Desktop.ServiceUrl[]
                {
                    new RalviVik.Desktop.ServiceUrl { Name = RalviVik.Desktop.ServiceNames.WebClient, Url = "unknown" },
                    new RalviVik.Desktop.ServiceUrl { Name = RalviVik.Desktop.ServiceNames.SettingsService, Url = App.Instance.SCC.SettingsService.Client.Endpoint.Address.Uri.AbsoluteUri}
                },
                this.SettingsService.loginInfo.Session.User,
                this.SettingsService.loginInfo.Session.Organization,
                ""
            );
            }
        }

        /// <summary>
        /// Installs the new strings into the application's "LocStrings" resource, then refreshes
        /// the common helpers and publishes a new LanguageWrapper so subscribed views can rebind.
        /// </summary>
        internal void LoadLocalizedStrings(RalviVik.Silverlight.Localization.LocalizedStringsChangedArgs args)
        {
            (App.Current.Resources["LocStrings"] as CustomResources).LocalizedStrings = args.Resources.LocalizedStrings;
            Common.CommonHelper.InitializeResources(LanguageHandler);

            this.LangWrapper = new LanguageWrapper(this.LanguageHandler);
            RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<Common.Events.LanguageStringsChanged>().Publish(
                new RalviVik.Silverlight.SCConfigurator.Common.EventArgs.LanguageStringsChangedEventArgs(LangWrapper));
        }

        #region Properties


        /// <summary>
        /// Gets the language handler.
        /// </summary>
        public LocalizationHandler LanguageHandler { get; private set; }

        public RalviVik.Silverlight.Localization.CustomResources CustomResources
        {
            get
            {
                return LanguageHandler.Resources;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                return m_IsLoggedIn;
            }
            set
            {
                this.m_IsLoggedIn = value;
                // The event fires only when the value is set to true and there are subscribers.
                // Its arguments carry a newly constructed LoginInfo, not the session data held by
                // SettingsService.
                if (value && LoginSuccessful != null)
                {
                    LoginSuccessful(this, new Common.EventArgs.LoginFinishedEventArgs() { LoginInformation = new LoginInfo()});
                }
            }
        }

        /// <summary>
        /// Gets the MainView and its corresponding ViewModel.
        /// </summary>
        public AppView View
        {
            get
            {
                // Built on first access only: the view models are initialized and the DataContext
                // is set once, and later calls return the same view.
                if (this.appViewModel == null)
                {
                    this.appViewModel = new AppViewModel();
                    this.appViewModel.InitializeViewModels();

                    // Set the DataContext
                    this.appViewModel.View.DataContext = this.appViewModel;
                }

                return this.appViewModel.View;
            }
        }

        public static ViewModels.SCElementVM CreateVMInstance(RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef def)
        {
            // The definition types are tested in order and the first match wins. A null definition
            // yields an EmptyElementVM, and an unrecognized type yields null. Each view model is
            // created without a definition argument.
            return def == null ? new EmptyElementVM(null)
                : def is WAFServices.DataContracts.SmartConnect.ItemZoneDef ? new ItemZoneVM(null)
                : def is WAFServices.DataContracts.SmartConnect.ListZoneDef ? new ListZoneVM(null)
                : def is WAFServices.DataContracts.SmartConnect.AnchorDef ? new SmartAnchorVM(null)
                : def is WAFServices.DataContracts.SmartConnect.SmartConnectButtonDef ? new SmartButtonVM(null)
                : null as ViewModels.SCElementVM;
        }

        #endregion



    }
}
