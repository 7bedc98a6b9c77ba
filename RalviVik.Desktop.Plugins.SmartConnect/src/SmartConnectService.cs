/*
 * Exposes the SmartConnect plugin as a single WCF service object whose operations list
 * configurations, run them against desktop windows, capture windows and run OCR steps on exchanged
 * data. Most operations read shared state from the static ApplicationHolder, such as the
 * configuration cache, the recently used list, settings, the OCR facade and a dispatcher. Work
 * that touches windows or dialogs is passed through that dispatcher, and failures are turned into
 * typed FaultExceptions for the client. Changes in either cache are relayed to subscribers through
 * ConfigurationsChanged. Dispose detaches from the configuration cache and shuts down the holder's
 * caching manager and hook handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults;
using RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Wcf.Cors;
using RalviVik.WindowsApi.Utils;
using RalviVik.WindowsApi;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.Desktop.SmartConnect.Common;
using System.ServiceModel;
using RalviVik.Jobs.Exceptions;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using System.Globalization;
using RalviVik.WAFServices.DataContracts.Common;
using System.Diagnostics;
using RalviVik.Jobs;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    /// <summary>
    /// Under WCF's Single instance and concurrency modes, one object serves every call and handles
    /// only one call at a time, so the event subscriptions made in the constructor exist once per
    /// host.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.Single)]
    internal class SmartConnectService : Contract.ISmartConnectService, IDisposable
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(SmartConnectService));
        /// <summary>
        /// Occurs when the configurations changed.
        /// </summary>
        public event EventHandler<ConfigurationsChangedEventArgs> ConfigurationsChanged;

        /// <summary>
        /// Raises the <see cref="E:ConfigurationsChanged"/> event.
        /// </summary>
        /// <param name="args">The <see cref="ConfigurationsChangedEventArgs"/> instance containing the event data.</param>
        private void RaiseConfigurationsChanged(ConfigurationsChangedEventArgs args)
        {
            // Copying the delegate to a local first means the null check and the call see the same
            // invocation list, even if a handler unsubscribes in between.
            EventHandler<ConfigurationsChangedEventArgs> eh = ConfigurationsChanged;

            if (eh != null)
            {
                logger.Debug("Raising configurations changed event...");
                eh(this, args);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartConnectService"/> class.
        /// </summary>
        public SmartConnectService()
        {
            // Both subscriptions feed RaiseConfigurationsChanged, so clients learn about changes
            // to either cache through the one ConfigurationsChanged event.
            ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.ConfigurationChanged += ConfigurationCache_ConfigurationChanged;
            ApplicationHolder.RecentlyUsedConfigurationCache.Changed += RecentlyUsedConfigurationCache_Changed;
        }

        /// <summary>
        /// Configurations changed in the cache manager.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void ConfigurationCache_ConfigurationChanged(object sender)
        {
            // The two flags tell subscribers which cache changed: a configuration cache change
            // passes (true, false) and a recently used change passes (false, true).
            RaiseConfigurationsChanged(new ConfigurationsChangedEventArgs(true, false));
        }

        /// <summary>
        /// Recently used configuration cache changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void RecentlyUsedConfigurationCache_Changed(object sender, EventArgs e)
        {
            RaiseConfigurationsChanged(new ConfigurationsChangedEventArgs(false, true));
        }

        #region ISmartConnectService implementation

        /// <summary>
        /// Gets the configurations.
        /// </summary>
        /// <returns></returns>
        public SmartConnectConfigurationEssentials[] GetConfigurations()
        {
            // Headers are wrapped before the login check, so a stored login failure wins over the
            // list built here.
            var configurations = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetAllHeaders().Select(x => new SmartConnectConfigurationEssentials(x)).ToArray();
            Exception loginEx = ApplicationHolder.ConfigurationsCachingManager.ConnectionManager.LastLoginException;

            if (loginEx != null)
            {
                // RethrowExceptionsAsFaultException throws on every path, so when a login
                // exception is stored the caller gets a fault and never reaches the return below.
                RethrowExceptionsAsFaultException(loginEx);
            }

            return configurations;
        }

        /// <summary>
        /// Gets the recently used configurations.
        /// </summary>
        /// <returns></returns>
        public SmartConnectConfigurationEssentials[] GetRecentlyUsedConfigurations()
        {
            var recentlyUsedIds = ApplicationHolder.RecentlyUsedConfigurationCache.RecentlyUsedConfigurations;
            // Only IDs that still have a header in the cache appear, and the result follows the
            // order of GetAllHeaders, not the order of the recently used list.
            var configurations = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetAllHeaders().
                Where(x => recentlyUsedIds.Contains(x.Guid)).
                Select(x => new SmartConnectConfigurationEssentials(x)).ToArray();

            return configurations;
        }

        /// <summary>
        /// Executes the smart search query.
        /// </summary>
        /// <param name="configurationId">The configuration ID.</param>
        public void ExecuteSmartSearch(Guid configurationId)
        {
            IDispatcher dispatcher;
            try
            {
                Exception exInDispatcher = null;
                SmartConnectConfiguration configuration = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetConfigurationByID(configurationId);
                dispatcher = ApplicationHolder.RetrieveDispatcher();

                // The configuration runs and its dialogs are shown through the dispatcher; an
                // exception thrown inside the delegate is stored in exInDispatcher instead of
                // escaping there.
                dispatcher.Invoke(new Action(() =>
                {
                    try
                    {
                        WebIntegration web = new WebIntegration();
                        ConfigurationExecutionGuiHelper.ExecuteConfigurationsAndShowDialogs(new SmartConnectHeader[] { configuration.Header }, web);
                    }
                    catch (Exception ex)
                    {
                        exInDispatcher = ex;
                    }
                }));

                // Rethrowing here lets the outer catch log it and map it to a fault, and it skips
                // the recently used update below.
                if (exInDispatcher != null)
                {
                    throw exInDispatcher;
                }

                // Add to recently used configs after successful execution.
                ApplicationHolder.RecentlyUsedConfigurationCache.Add(configurationId);
            }
            catch (Exception ex)
            {
                logger.Error("Unable to execute SmartSearch.", ex);
                RethrowExceptionsAsFaultException(ex);
            }
        }

        /// <summary>
        /// Sets the runtime mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void SetRuntimeMode(RuntimeMode mode)
        {
            // The new mode is saved right away, so it is kept beyond this process; GetRuntimeMode
            // only reads the in-memory settings.
            ApplicationHolder.SettingsRepository.Settings.RuntimeMode = mode;
            ApplicationHolder.SettingsRepository.Save();
        }

        /// <summary>
        /// Gets the runtime mode.
        /// </summary>
        public RuntimeMode GetRuntimeMode()
        {
            return ApplicationHolder.SettingsRepository.Settings.RuntimeMode;
        }

        /// <summary>
        /// Prepares the feedback mail.
        /// The mail gets constructed from the sample of the given configuration.
        /// </summary>
        /// <param name="configurationId">The configuration ID.</param>
        public void PrepareFeedbackMail(Guid configurationId)
        {
            try
            {
                SmartConnectConfiguration configuration = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetConfigurationByID(configurationId);
                // The report comes from the process details stored in the configuration's face
                // sample; a configuration without that chain ends in the catch block and becomes a
                // fault.
                ProcessInformation processInfo = configuration.Body.Sample.FaceSamples.FaceSample.RemoteProcessInfo;

                StringBuilder sb = new StringBuilder();
                // Each line ends in "%0D", a percent-encoded carriage return, so the mail body
                // shows one field per line once it is placed in the mailto URI.
                sb.AppendFormat("ApplicationImageName: {0}%0D", processInfo.ApplicationImageName);
                sb.AppendFormat("ApplicationDescription: {0}%0D", processInfo.ApplicationDescription);
                sb.AppendFormat("ApplicationVersionString: {0}%0D", processInfo.ApplicationVersionString);
                sb.AppendFormat("ApplicationModuleName: {0}%0D", processInfo.ApplicationModuleName);
                sb.AppendFormat("ApplicationModuleFileMajor: {0}%0D", processInfo.ApplicationModuleFileMajor);
                sb.AppendFormat("OSVersionString: {0}%0D", processInfo.OSVersionString);
                sb.AppendFormat("ExtractionEngine: {0}%0D", configuration.Header.DefaultExtractionEngine.ToString());

                // Starting a mailto URI hands it to the shell, which opens the user's default mail
                // client with subject and body filled in; nothing is sent from here.
                Process.Start(string.Format("mailto:{0}?subject=SmartConnect Feedback - {1}&body={2}", "support@mail.example", processInfo.ApplicationModuleName, sb.ToString()));
            }
            catch (Exception ex)
            {
                logger.Error("Unable to prepare Feedback mail.", ex);
                RethrowExceptionsAsFaultException(ex);
            }
        }

        /// <summary>
        /// Maps an exception to a typed FaultException for the client; every branch throws, so this
        /// method never returns normally.
        /// </summary>
        private void RethrowExceptionsAsFaultException(Exception ex)
        {
            // Exceptions of the plugin's own types are matched directly, before any conversion; a
            // SmartConnectException keeps its message as the fault reason.
            if (ex is ConfigurationsNotYetLoadedException)
            {
                throw new FaultException<ConfigurationsNotYetLoadedFault>(new ConfigurationsNotYetLoadedFault());
            }
            else if (ex is SmartConnectException)
            {
                throw new FaultException<LocalizedSmartConnectError>(new LocalizedSmartConnectError(), ex.Message);
            }

            // There are some SettingsServiceExceptions that affect all services.
            Exception convertedException = SettingsServiceExceptionHandler.ConvertToCustomizedException(ex, CultureInfo.CurrentCulture);

            // The converted exception is tested against three settings service types in turn, and
            // the first match decides the fault type, with its message kept as the reason.
            if (convertedException as SettingsServiceConnectionFault != null)
            {
                throw new FaultException<SettingsServiceNotAvailable>(new SettingsServiceNotAvailable(), convertedException.Message);
            }
            else if (convertedException as RalviVik.Jobs.Exceptions.CredentialsInvalid != null)
            {
                throw new FaultException<Contract.Faults.CredentialsInvalid>(new Contract.Faults.CredentialsInvalid(), convertedException.Message);
            }
            else if (convertedException as RalviVik.Jobs.Exceptions.InternalSettingsServiceFault != null)
            {
                throw new FaultException<Contract.Faults.InternalSettingsServiceFault>(new Contract.Faults.InternalSettingsServiceFault(), convertedException.Message);
            }

            // Anything unmatched becomes an UnknownInternalFault whose reason is the localized
            // "CannotExecuteConfiguration" text, so the original message reaches only the log.
            throw new FaultException<UnknownInternalFault>(new UnknownInternalFault(), ApplicationHolder.LocalizationFacade.GetTranslation("CannotExecuteConfiguration"));
        }

        /// <summary>
        /// Executes SmartIndex.
        /// </summary>
        /// <param name="dialogGuid">The dialog GUID.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        [CorsEnabled]
        public SmartIndexResult ExecuteSmartIndexJS(string dialogGuid, string culture)
        {
            logger.Debug("Entered ExecuteSmartIndexJS...");
            SmartIndexResult results = null;
            // The shared culture for localized messages is swapped for this call and put back in
            // finally, so other operations keep the previous culture even when this one fails.
            CultureInfo oldCulture = ApplicationHolder.CultureForLocalizedMessages;
            try
            {
                IndexEnhancementRetriever retriever = new IndexEnhancementRetriever();
                // A null or unknown culture name throws here, and a malformed dialogGuid throws on
                // the next line; both reach the catch and are returned as a message rather than a
                // fault.
                ApplicationHolder.CultureForLocalizedMessages = new System.Globalization.CultureInfo(culture);

                results = retriever.GetIndexEnhancementResults(new Guid(dialogGuid));
            }
            catch (Exception ex)
            {
                logger.Error("Unable to execute SmartIndex.", ex);
                results = new SmartIndexResult
                {
                    Messages = new List<string> { ex.Message }
                };
            }
            finally
            {
                ApplicationHolder.CultureForLocalizedMessages = oldCulture;
            }

            logger.Debug("Finsihed ExecuteSmartIndexJS...");
            // A retriever returning null still gives the caller an empty SmartIndexResult.
            return results ?? new SmartIndexResult();
        }

        /// <summary>
        /// Captures the window.
        /// </summary>
        /// <returns>the captured window</returns>
        public FaceSampleEx CaptureWindow(bool isClipboardOnly)
        {
            try
            {
                // The start time is recorded before the capturer is created, so it is set even
                // when capturing then fails.
                ApplicationHolder.StartOfLastCaptureScreenOperation = DateTime.Now;
                logger.Debug(">> CaptureWindow ...");
                DefaultWindowCapturerFactory windowCapturerFactory = new DefaultWindowCapturerFactory();
                IWindowCapturer mode = null;
                // isClipboardOnly picks the capturer; either one is then driven by the same
                // WindowCaptureWorker.
                if(isClipboardOnly)
                {
                    mode = windowCapturerFactory.CreateCapturerForClipboard();
                }
                else
                {
                    mode = windowCapturerFactory.CreateCapturerForUserInteraction();
                }
                WindowCaptureWorker captureWorker = new WindowCaptureWorker(mode);
                FaceSampleEx result = captureWorker.Work();

                logger.Debug("<< ... CaptureWindow");
                return result;
            }

            catch (UserDidNotRespondException ex)
            {
                logger.Error("Unable to capture window.", ex);
                // A user who did not respond gets its own fault type, so the client can tell it
                // apart from other failures.
                throw new FaultException<UserDidNotRespondFault>(new UserDidNotRespondFault());
            }
            catch (Exception ex)
            {
                logger.Error("Unable to capture window.", ex);
                // Every other failure becomes a plain UnknownErrorFault with no details; the
                // exception itself appears only in the log.
                throw new FaultException<UnknownErrorFault>(new UnknownErrorFault());
            }
        }

        /// <summary>
        /// Notifies the configuration changed.
        /// </summary>
        /// <param name="configurationId">The configuration ID.</param>
        public void NotifyConfigurationChanged(Guid configurationId)
        {
            logger.Info(string.Format("The configuration {0} has been refreshed. Reloading everything...", configurationId));
            // The ID is only logged; the whole configuration source is reloaded, not just that one
            // configuration.
            ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.ReloadConfigurationsSource();
        }

        /// <summary>
        /// Executes the configuration.
        /// This can only be done if the current desktop is available (config was created locally).
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns></returns>
        public ExecutionResultType ExecuteConfiguration(SmartConnectConfiguration configuration, bool isTest)
        {
            logger.Debug(">> ExecuteConfiguration ...");
            bool webIntegrationExecuted = false;
            ExecutionResultType result = null;

            // Save the browser handle...
            IntPtr hWndBrowser = UserAPI.GetForegroundWindow();

            // The foreground window is read before this call, on the service thread, so it is the
            // window in front when the request arrives; the rest of the work runs through the
            // dispatcher.
            IDispatcher dispatcher = ApplicationHolder.RetrieveDispatcher();
            dispatcher.Invoke(new Action(() =>
            {
            try
            {
                // Minimize the browser window to prevent beeping while pressing buttons...
                UserAPI.ShowWindow(hWndBrowser, UserAPI.ShowWindowCommands.Minimize);

                // Search for windows that might be matched...
                IntPtr[] captions = WindowsHelper.GetCaptionedWindowsDeep(IntPtr.Zero).ToArray();
                // Window matches are handled by the GUI handler, and OCR comes from the shared
                // facade.
                MatchesHandlerGui matchesHandler = new MatchesHandlerGui();
                ConfigurationExecProcess processor = new ConfigurationExecProcess(matchesHandler,  ApplicationHolder.OcrFacade);
                
                // The configuration is matched against every captioned window found from the
                // desktop root (IntPtr.Zero).
                processor.Run(configuration, captions);

                // In test mode the web integration is skipped and the caller gets only the
                // processor's messages.
                if (!isTest)
                {
                    if (processor.HasErrors)
                    {
                    processor.ExecutionMessages.Add(new ExecutionMessageType()
                    {
                        Severity = MessageSeverityType.Error,
                        Text = ApplicationHolder.LocalizationFacade.GetTranslationCollection("CannotExecuteConfiguration")
                    });
                    }
                    else
                    {
                    // save normally
                        try
                        {
                            // The flag is set before web.Run, so if the integration throws, the
                            // browser is not brought back to the front in finally.
                            webIntegrationExecuted = true;
                            WebIntegration web = new WebIntegration();
                            web.Run(configuration, processor.FieldValuesMap);
                        }
                        catch (Exception ex)
                        {
                            // A failing web integration becomes an error message in the result
                            // instead of escaping, so the messages gathered by the processor still
                            // get returned.
                            processor.ExecutionMessages.Add(new ExecutionMessageType()
                            {
                                Severity = MessageSeverityType.Error,
                                Text = new System.Collections.ObjectModel.ObservableCollection<string> { ex.Message }
                            });
                        }
                    }
                }

                // The nested initializer sets properties on the Messages object the new
                // ExecutionResultType already holds; it does not assign a new Messages object.
                result = new ExecutionResultType
                {
                    Messages =
                        {
                            ConfigurationGuid = configuration.Header.Guid,
                            Message = processor.ExecutionMessages.ToObservableCollection()
                        }
                };
            }
            catch (Exception ex)
            {
                // Any other failure gives a result holding a single error message with the
                // exception text, tagged with the configuration's GUID.
                result = new ExecutionResultType
                {
                    Messages =
                        {
                            ConfigurationGuid = configuration.Header.Guid,
                            Message = new System.Collections.ObjectModel.ObservableCollection<ExecutionMessageType>()
                            {
                            new ExecutionMessageType()
                            {
                            Text = new System.Collections.ObjectModel.ObservableCollection<string>{ex.Message},
                            Severity = MessageSeverityType.Error
                            }
                            }
                        }
                };
            }
            finally
            {
                // The browser is restored only when the web integration was never attempted, such
                // as in test mode, after processor errors or after an exception.
                if (!webIntegrationExecuted)
                {
                    // Something went wrong - bring the browser to the front again.
                    WindowHelper.BringWindowToFront(hWndBrowser);
                }
            }
            }));

            logger.Debug("<< ... ExecuteConfiguration");
            return result;
        }

        /// <summary>
        /// Finds the region from point.
        /// </summary>
        /// <param name="exType">Type of the ex.</param>
        /// <returns></returns>
        public ExchangeType FindRegionFromPoint(ExchangeType exType)
        {
            logger.Debug(">> FindRegionFromPoint ...");
            // The three OCR operations follow one pattern: wrap a step that uses the shared OCR
            // facade in ExchangeDataWithTransformer and transform the incoming data with it.
            ExchangeType result = new ExchangeDataWithTransformer(new RegionFromPointFinder(ApplicationHolder.OcrFacade)).Transform(exType);
            logger.Debug("<< ... FindRegionFromPoint");
            return result;
        }

        /// <summary>
        /// Finds the anchors.
        /// </summary>
        /// <param name="exType">Type of the ex.</param>
        /// <returns></returns>
        public ExchangeType FindAnchors(ExchangeType exType)
        {
            logger.Debug(">> FindAnchors ...");
            // Same pattern as FindRegionFromPoint, with AnchorFinder as the step.
            ExchangeType result = new ExchangeDataWithTransformer(new AnchorFinder(ApplicationHolder.OcrFacade)).Transform(exType);
            logger.Debug("<< ... FindAnchors");
            return result;
        }

        /// <summary>
        /// Clips and recognizes the regions.
        /// </summary>
        /// <param name="exType">Type of the ex.</param>
        /// <returns></returns>
        public ExchangeType ClipAndRecognizeRegions(ExchangeType exType)
        {
            logger.Debug(">> ClipAndRecognizeRegions ...");
            // Same pattern again, with RegionClipperAndRecognizer as the step.
            ExchangeType result = new ExchangeDataWithTransformer(new RegionClipperAndRecognizer(ApplicationHolder.OcrFacade)).Transform(exType);
            logger.Debug("<< ... ClipAndRecognizeRegions");
            return result;
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Each holder member is checked for null, so Dispose also works when only part of
                // the holder was set up.
                if (ApplicationHolder.ConfigurationsCachingManager != null)
                {
                    if (ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache != null)
                    {
                        ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.ConfigurationChanged -= ConfigurationCache_ConfigurationChanged;
                    }

                    // The handler is detached before the caching manager is disposed, so this
                    // service gets no further cache events during or after that disposal.
                    ApplicationHolder.ConfigurationsCachingManager.Dispose();
                }

                if (ApplicationHolder.HookHandler != null)
                {
                    ApplicationHolder.HookHandler.Dispose();
                }

                // The hook service handler is shut down rather than disposed.
                if (ApplicationHolder.HookServiceHandler != null)
                {
                    ApplicationHolder.HookServiceHandler.Shutdown();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so Dispose never throws to the host; any
                // steps after the failing one are skipped.
                logger.Error("Disposing SmartConnectService failed.", ex);
            }
        }
        #endregion
    }
}
