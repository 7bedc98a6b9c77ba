/*
 * Base Silverlight application for plugins. Startup sets PluginRoot as the root visual, registers
 * a help provider, builds the communicator from the init parameters, routes close messages to
 * OnClose, reads the settings and starts loading localized strings. When the strings arrive, a
 * hosted plugin logs in with its token; otherwise a login window asks for credentials. Loaded
 * fires only once State has the login, localization and user-loading flags all set. When no
 * debugger is attached, unhandled exceptions are marked handled and rethrown as script errors in
 * the page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using System.Windows;
using System.Windows.Browser;
using System.Windows.Threading;

using RalviVik.Silverlight.Localization;
using RalviVik.WAFServices.Clients;
using RalviVik.Silverlight.Controls4;
using RalviVik.Help;

namespace RalviVik.Silverlight.WAFClient
{
    public abstract class WAFPlugin : Application
    {
        /// <summary>
        /// Subclasses supply these. Localization drives startup, and WAFService carries login and
        /// logoff.
        /// </summary>
        public abstract LocalizationHandler Localization { get; }
        public abstract IWAFService WAFService { get; }

        private PluginSettings _pluginSettings;
        private ServiceDataFactory _serviceModelBuilder;
        private LoginViewWnd loginWnd;
        private PluginStatus _state;
        protected PluginRoot _pluginRoot;

        #region Endpoints/Service Creation
        
        public WAFPlugin()
        {
            this.Startup += App_Startup;
            this.Exit += WAFApplication_Exit;
            // Converts the dispatcher's args for the shared handler and copies Handled back, so
            // the handler's choice takes effect.
            this.DispatcherUnhandledException += (s, a) => { var e = new ApplicationUnhandledExceptionEventArgs(a.Exception, a.Handled); WAFApplication_UnhandledException(s, e); a.Handled = e.Handled; };

            // The flag starts set. A subclass with its own loading clears it with
            // RegisterInternalState and sets it again with SetReadyState.
            State = PluginStatus.UserLoadingCompleted;
        }

        /// <summary>
        /// Return the current application as WAFApplication
        /// </summary>
        public static WAFPlugin Instance
        {
            // Null when the running application is not a WAFPlugin.
            get { return Application.Current as WAFPlugin; }
        }

        public event EventHandler Loaded;

        public DWWafCommunicator WafCommunicator { get; private set; }

        public CustomResources CustomResources { get; private set; }
        
        /// <summary>
        /// Plugin settings File
        /// </summary>
        public PluginSettings PluginSettings
        {
            get
            {
                if (_pluginSettings == null)
                {
                    // Any access before App_Startup builds the settings throws here.
                    throw new Exception("Settings not initialized");
                }
                return _pluginSettings;
            }
            private set
            {
                _pluginSettings = value;
            }
        }

        public virtual ServiceDataFactory ServiceModelBuilder
        {
            get { return _serviceModelBuilder ?? (_serviceModelBuilder = new ServiceDataFactory()); }
        }

        public virtual PluginRoot PluginRoot
        {
            get
            {
                if (_pluginRoot == null)
                {
                    // This is the default busy indicator; overriding the property supplies another
                    // one.
                    _pluginRoot = new PluginRoot(new PluginRootBusyIndicator());
                }
                return _pluginRoot;
            }
        }

        #endregion

        #region Startup/Close Handling
        
        /// <summary>
        /// Unsubscribing first means a repeated close message cannot start a second logoff.
        /// </summary>
        public virtual void OnClose(DWMessageRecievedEventArgs<ClosePluginArgs> closeArgs)
        {
            WafCommunicator.UnSubscribe<ClosePluginArgs>(OnClose);
            WAFService.LogOff(OnLogOffed);
        }

        public void NavigateToHelp(Topic t)
        {
            HelpProvider.NavigateTo(t);
        }

        protected virtual void OnLogOffed(AsyncCompletedEventArgs args)
        {
        }

        #endregion

        #region Status

        public void SetReadyState()
        {
            // A bitwise OR, so calling it again leaves the flag set.
            State |= PluginStatus.UserLoadingCompleted;
        }

        public void RegisterInternalState()
        {
            // A bitwise XOR flips the flag rather than clearing it. Starting from set, one call
            // clears it, and a second call sets it again.
            State ^= PluginStatus.UserLoadingCompleted;
        }

        private PluginStatus State
        {
            get
            {
                return _state;
            }
            set
            {
                // Every assignment re-runs the check, so Loaded is raised again each time an
                // assignment leaves all three flags set, even if none of them changed.
                _state = value;

                // For example, LocalizationCompleted|UserLoadingCompleted followed by adding
                // LoginCompleted meets all three tests and raises Loaded.
                if ((_state & PluginStatus.LoginCompleted) == PluginStatus.LoginCompleted
                    && (_state & PluginStatus.LocalizationCompleted) == PluginStatus.LocalizationCompleted
                    && (_state & PluginStatus.UserLoadingCompleted) == PluginStatus.UserLoadingCompleted)
                {
                    if (Loaded != null) Loaded(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Events

        protected virtual void App_Startup(object sender, StartupEventArgs e)
        {
            // Set application root
            this.RootVisual = PluginRoot;
            
            // Create Help Provider
            Resources.Add("HelpInvoker", new HelpProvider());
            
            // Init communicator
            WafCommunicator = new DWWafCommunicator(this.Host.InitParams);
            // The communicator built just above must exist before the settings below, because
            // their constructor reads it.
            WafCommunicator.Subscribe<ClosePluginArgs>(OnClose);

            // Load plugin settings
            PluginSettings = new PluginSettings();

            // Start Localizing
            Localization.LocalizedStringsChanged += Localization_LocalizedStringsChanged;
            // The handler is attached before loading starts, so a completion raised during this
            // call is not missed.
            Localization.LoadLocalizedStrings();
        }

        protected virtual void WAFApplication_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, the exception stays unhandled so the debugger can stop on
            // it.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(() => ReportErrorToDOM(e));
            }
        }

        protected virtual void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled, double quotes become single quotes, and CRLF becomes a
                // literal \n, so the text fits inside the script string. For example, a"b\c
                // becomes a'b\\c.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n");

                // Raises the error in the page's script. Any failure of Eval is swallowed so
                // reporting cannot throw again.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

        protected virtual void WAFApplication_Exit(object sender, EventArgs e)
        {
            
        }

        #endregion

        private void Localization_LocalizedStringsChanged(object sender, LocalizedStringsChangedArgs args)
        {
            // The handler removes itself, so later string changes do not add the resource twice or
            // start another login.
            Localization.LocalizedStringsChanged -= Localization_LocalizedStringsChanged;
            CustomResources = Localization.Resources;
            Resources.Add("LocalizatonResources", CustomResources);

            // If login fails, only this flag and UserLoadingCompleted are set, and Loaded stays
            // silent.
            State |= PluginStatus.LocalizationCompleted;

            if (WafCommunicator.IsDWPlugin)
            {
                // A hosted plugin logs in with the token taken from its init parameters.
                WAFService.LoginWithToken(WafCommunicator.LoginToken, OnLoginCompleted);
            }
            else
            {
                // Outside a host, a login window opens with a preset organization.
                var model = new LoginModelWnd(new LoginModel(Localization, @"Test Organization Inc","", ""));
                loginWnd = new LoginViewWnd(model);
                loginWnd.Login += LoginWnd_Login;
                loginWnd.Show();
            }
        }

        private void OnLoginCompleted(LoginWithTokenCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On error LoginCompleted is never set, so Loaded does not fire.
                MessageBox.Show(Instance.Localization.GetLocalizedString(Constants.LoginError) + "\r\n" + e.Error.Message);
            }
            else
            {
                State |= PluginStatus.LoginCompleted;
            }
        }

        private void LoginWnd_Login(object sender, LoginEventArgs e)
        {
            ((LoginViewModelWnd)loginWnd.DataContext).LoginViewModel.Model.IsLoginEnabled = false;
            
            // The login button stays disabled until OnLoginWithWnd runs, which blocks duplicate
            // requests. An error turns it back on.
            WAFService.Login(e.UserName, e.Password, e.Organization, OnLoginWithWnd);
        }

        private void OnLoginWithWnd(LoginCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ((LoginViewModelWnd)loginWnd.DataContext).LoginViewModel.Model.IsLoginEnabled = true;
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                // The window closes only on success; after a failure it stays open for another
                // try.
                loginWnd.Close();
                State |= PluginStatus.LoginCompleted;
            }

        }
    }
}
