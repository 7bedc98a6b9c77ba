/*
 * Opens the web client settings page for the current user. WafExecutor.Run builds a WAFUrlBuilder
 * from the application's connection manager, asks it for the configurator URI and starts that URI
 * with Process.Start. A null URI shows a plain "no WAF instance" message, and any exception shows
 * a detailed error. The builder's constructor first looks up the first web connection, requires
 * its Web Client Settings module URL and requests a single-use login token, and it turns any
 * failure into a translated SmartConnectException. The returned URI comes from the desktop config
 * service, using the current user's security identifier and target system.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Communication;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Web;

namespace RalviVik.Desktop.Plugins.SmartConnect.WafConnector
{
    public class WafExecutor
    {
        public void Run(SmartConnectConfiguration scConfig)
        {
            List<Guid> configsToAddInRecentlyUsedList = new List<Guid>();

            // A null scConfig is allowed, and nothing after this point depends on it.
            if (scConfig != null)
            {
                configsToAddInRecentlyUsedList.Add(scConfig.Header.Guid);
            }

            // The builder is created inside the try because its constructor can throw when no web
            // connection, module URL or token is available, and the catch below turns that into an
            // error message.
            try
            {
                var builder = new WAFUrlBuilder(ApplicationHolder.ConfigurationsCachingManager.ConnectionManager);

                Uri webConnectionUri = builder.GetSmartConnectConfiguratorUri();

                // A null URI means the desktop config service was not available, so the user sees
                // a plain error without details and no process is started.
                if (webConnectionUri != null)
                {
                    Process.Start(webConnectionUri.ToString());
                }
                else
                {
                    var message = new MessagesView(MessageModel.SimpleErrorMessageTemplate(ApplicationHolder.LocalizationFacade.GetTranslation("ThereIsNoWafInstanceDefined")), new MessageViewParams
                    {
                        ShowMessageDetails = false
                    });

                    message.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the translated exception from the builder, is shown with
                // its Message as the detail, and nothing is rethrown.
                var model = MessageModel.ErrorDetailedMessageTemplate(ApplicationHolder.LocalizationFacade.GetTranslation("WafCallErrorOccured"), ex.Message);

                MessagesView.Show(model);
            }
        }
    }

    public class WAFUrlBuilder
    {
        private readonly IConnectionManager connManager;
        /// <summary>
        /// Set in Init from the Web Client Settings module URL of the first web connection.
        /// </summary>
        private UriBuilder ub;
        /// <summary>
        /// Starts empty and is replaced in Init by a single-use login token.
        /// </summary>
        private string token = String.Empty;

        public WAFUrlBuilder(IConnectionManager connManager)
        {
            this.connManager = connManager;

            // Init runs in the constructor, so creating a builder already calls the WAF services
            // and may throw.
            Init();
        }

        void Init()
        {
            var wsc = new WafServiceCommunication(connManager);

            try
            {
                var connection = wsc.GetFirstWebConnection();

                // A missing connection and a missing module both throw here, so the catch below
                // reports them under CanNotGetWafInstance.
                if (connection == null)
                    throw new Exception("Cannot find web connections!");

                if (!connection.ModuleURLs.ContainsKey(WebConnectionModules.WebClientSettings))
                    throw new Exception(String.Format("Web connection {0} doesn't contain 'Web Client Settings' module!", connection.Name));

                ub = new UriBuilder(connection.ModuleURLs[WebConnectionModules.WebClientSettings]);

                // The token is requested for single use, with the session the connection manager
                // established at login.
                token = connManager.SettingsServiceClient.CreateLoginToken(connManager.SettingServiceSession, new TokenDetails { Usage = TokenType.SingleUsage });
            }
            catch (Exception ex)
            {
                // Every failure in Init, including the two exceptions thrown above, is rethrown as
                // a SmartConnectException built from the caught exception and the
                // CanNotGetWafInstance key.
                throw Exceptions.SmartConnectException.CreateTranslatedFormatted(ex, "CanNotGetWafInstance");
            }
        }

        public Uri GetSmartConnectConfiguratorUri()
        {
            IConfigService service = DesktopServiceConnection.Instance.GetConfigService();
            // Returning null instead of throwing lets Run show the no-WAF-instance message.
            if (service == null)
            {
                return null;
            }

            // The current user's security identifier and target system decide which settings URL
            // the service returns.
            string securityId = Configuration.UserConfig.Updater.CurrentUserConfig.User.SecurityIdentifier;
            TargetSystemId targetSystemId = Configuration.UserConfig.Updater.CurrentTargetSystem.TargetSystemId;

            string url = service.GetWebClientSettingsUrl(securityId, targetSystemId, SettingsPlugin.Configure);

            // new Uri throws for a null, relative or malformed string, and Run catches that and
            // shows it as an error.
            return new Uri(url);
        }
    }
}
