/*
 * View model of the SmartConnect page. Initialize, called after construction, fetches the service
 * through the retrieveService lookup, reads its runtime mode and configurations, and sorts them by
 * name into the two bound lists. If the app setting allows it, Initialize also builds a
 * DebuggingVM, which DeInitialize later shuts down. The setter of the diagnostic mode and both
 * button commands fetch the service again each time instead of keeping it. Failures in loading, in
 * the setter and in the commands are caught and shown as error boxes through the framework facade.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Common;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Exceptions;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Properties;
using RalviVik.Desktop.Plugins.UI.SmartConnect.Views;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.UI.SmartConnect.ViewModels
{
    /// <summary>
    /// The SmartConnect page: lists the smart searches and smart indexes of the SmartConnect service, switches its
    /// diagnostic mode, opens the configurator, prepares the feedback mail of a configuration, and runs the diagnostics
    /// view model when the debug service is enabled.
    /// </summary>
    internal class PluginMainVM : BaseViewModel
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(PluginMainVM));
        /// <summary>
        /// Maps a service id to the registered instance; the view plug-in passes
        /// ServiceInstanceCache.Retrieve here.
        /// </summary>
        private readonly Func<string, object> retrieveService;
        private readonly IFrameworkFacade frameworkFacade;
        private readonly ButtonCommand sendFeedbackCommand, openConfiguratorCommand;
        /// <summary>
        /// Starts as an empty array, so the feedback dialog still gets a list when loading fails.
        /// It also keeps configurations of types that neither bound list shows.
        /// </summary>
        private SmartConnectConfigurationEssentials[] configurations = new SmartConnectConfigurationEssentials[0];
        /// <summary>
        /// Stays null unless Initialize finds the debug setting, and IsDebuggingEnabled depends on
        /// that.
        /// </summary>
        private DebuggingVM debuggingVM;
        private bool isDiagnosticModeEnabled;

        public ObservableCollection<SmartConnectConfigurationEssentials> SmartSearches { get; } = new ObservableCollection<SmartConnectConfigurationEssentials>();
        public ObservableCollection<SmartConnectConfigurationEssentials> SmartIndexes { get; } = new ObservableCollection<SmartConnectConfigurationEssentials>();
        public DelegateCommand<object> SendFeedbackCommand { get { return sendFeedbackCommand.ClickCommand; } }
        public DelegateCommand<object> OpenConfiguratorCommand { get { return openConfiguratorCommand.ClickCommand; } }
        public DebuggingVM Debugging { get { return debuggingVM; } }
        public bool IsDebuggingEnabled { get { return debuggingVM != null; } }

        /// <summary>
        /// The service's runtime mode; a mode the service did not take leaves the box as it was.
        /// </summary>
        public bool IsDiagnosticModeEnabled
        {
            get { return isDiagnosticModeEnabled; }
            set
            {
                try
                {
                    // The field changes only after the service has accepted the mode, so a
                    // throwing call keeps the old value.
                    RetrieveSmartConnectService().SetRuntimeMode(value ? RuntimeMode.Diagnostic : RuntimeMode.Normal);
                    isDiagnosticModeEnabled = value;
                }
                catch (Exception e)
                {
                    logger.Error("Setting the runtime mode failed.", e);
                    ShowError(e.Message);
                }
                // Raised on failure too, so the bound check box reads the unchanged value back and
                // drops the user's click.
                OnPropertyChanged("IsDiagnosticModeEnabled");
            }
        }

        public PluginMainVM(Func<string, object> retrieveService, IFrameworkFacade frameworkFacade)
        {
            this.retrieveService = retrieveService;
            this.frameworkFacade = frameworkFacade;
            sendFeedbackCommand = new ButtonCommand();
            sendFeedbackCommand.Click += OnSendFeedbackCommand_Click;
            openConfiguratorCommand = new ButtonCommand();
            openConfiguratorCommand.Click += OnOpenConfiguratorCommand_Click;
        }

        /// <summary>
        /// Reads the configurations; the diagnostics view model runs under the same setting as the debug service.
        /// </summary>
        internal void Initialize()
        {
            // LoadConfigurations catches its own errors, so the debugging model below is still set
            // up when loading fails.
            LoadConfigurations();
            // If the key is missing, Get returns null and Equals is false, so debugging stays off;
            // "Visible" or "VISIBLE" would enable it.
            if ("visible".Equals(ConfigurationManager.AppSettings.Get("SmartConnectDbgVisibility"), StringComparison.OrdinalIgnoreCase))
            {
                debuggingVM = new DebuggingVM(retrieveService, frameworkFacade);
                debuggingVM.Initialize();
            }
        }

        internal void DeInitialize()
        {
            // Nothing to stop when debugging was never enabled.
            if (debuggingVM != null)
                debuggingVM.DeInitialize();
        }

        private ISmartConnectService RetrieveSmartConnectService()
        {
            // The lookup may return a stored LegacyRuntimeDetectedException instead of a service.
            // That exception is rethrown so callers can show its own message.
            var instance = retrieveService("SmartConnectService");
            if (instance is LegacyRuntimeDetectedException)
                throw (LegacyRuntimeDetectedException)instance;
            var service = instance as ISmartConnectService;
            // A null result (nothing registered under the id) or an object of another type both
            // end here.
            if (service == null)
                throw new RetrieveSmartConnectServiceFailed();
            return service;
        }

        /// <summary>
        /// The smart indexes are the runtime's dialog enhancements, which it runs for a dialog of the web client. The
        /// runtime mode is read first: it needs no licence.
        /// </summary>
        private void LoadConfigurations()
        {
            try
            {
                var service = RetrieveSmartConnectService();
                // Set through the field rather than the property, so loading does not send the
                // mode back to the service or raise PropertyChanged. The view reads the value when
                // it binds, after Initialize.
                isDiagnosticModeEnabled = service.GetRuntimeMode() == RuntimeMode.Diagnostic;
                configurations = service.GetConfigurations();
                // The lists are only appended to, which is safe because each model is loaded once.
                // Types other than the two matched below are left out of both lists.
                foreach (var configuration in configurations.OrderBy(x => x.Name))
                {
                    if (configuration.Type == SmartConnectType.SmartSearch)
                        SmartSearches.Add(configuration);
                    else if (configuration.Type == SmartConnectType.SmartIndexEnhancement)
                        SmartIndexes.Add(configuration);
                }
            }
            catch (FaultException<CredentialsInvalid>)
            {
                // The typed faults must come before FaultException, from which they derive; after
                // it they would never be reached.
                ShowError(Resources.PluginMainVM_Error_RalviVikCredentialsInvalid);
            }
            catch (FaultException<SettingsServiceNotAvailable>)
            {
                ShowError(Resources.PluginMainVM_Error_SettingsServiceNotAvailable);
            }
            catch (FaultException<InternalSettingsServiceFault>)
            {
                ShowError(Resources.PluginMainVM_Error_UnkownInternalSettingsServiceError);
            }
            catch (FaultException fe)
            {
                // Any other service fault is shown with the service's own text.
                ShowError(fe.Message);
            }
            catch (LegacyRuntimeDetectedException)
            {
                ShowError(Resources.PluginMainVM_Error_LegacyRuntimeDetected);
            }
            catch (RetrieveSmartConnectServiceFailed e)
            {
                ShowError(e.Message);
            }
            catch (Exception e)
            {
                logger.Error("Retrieving the smart searches failed.", e);
                // Only this unexpected case is logged, and the user gets a generic message instead
                // of the exception's text.
                ShowError(new RetrieveSmartSearchesFailed().Message);
            }
        }

        private void OnSendFeedbackCommand_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog lists every loaded configuration, whatever its type.
                var selection = new FeedbackSelectionV(configurations);
                frameworkFacade.ShowModalDialog(new Window { Content = selection, SizeToContent = SizeToContent.WidthAndHeight });
                // A null Result leaves the service untouched, so no mail is prepared.
                if (selection.Result != null)
                    RetrieveSmartConnectService().PrepareFeedbackMail(selection.Result.Id);
            }
            catch (Exception ex)
            {
                logger.Error("Preparing the feedback mail failed.", ex);
                ShowError(string.Format(Resources.PluginMainVM_PrepareFeedbackMail_Failed, ex.Message));
            }
        }

        /// <summary>
        /// Opens the web client's settings page that the desktop's config service names for the current user and
        /// target system, as the runtime's WAFUrlBuilder reads it.
        /// </summary>
        private void OnOpenConfiguratorCommand_Click(object sender, EventArgs e)
        {
            try
            {
                var service = DesktopServiceConnection.Instance.GetConfigService();
                if (service == null)
                {
                    // The missing config service has no exception text to show, so the generic
                    // message is used.
                    ShowError(Resources.PluginMainV_OpenConfigurator_Failed_Generic);
                    return;
                }
                var url = service.GetWebClientSettingsUrl(UserConfig.Updater.CurrentUserConfig.User.SecurityIdentifier, UserConfig.Updater.CurrentTargetSystem.TargetSystemId, SettingsPlugin.Configure);
                // Building the Uri rejects a malformed or null url by throwing, which the catch
                // below reports with the exception text.
                Process.Start(new Uri(url).ToString());
            }
            catch (Exception ex)
            {
                logger.Error("Opening the configurator failed.", ex);
                ShowError(string.Format(Resources.PluginMainV_OpenConfigurator_Failed, ex.Message));
            }
        }

        private void ShowError(string message)
        {
            // Every error the page shows goes through here, titled with the plug-in's message box
            // title.
            frameworkFacade.Show(MessageBoxImage.Error, message, Resources.MessageBoxTitle);
        }
    }
}
