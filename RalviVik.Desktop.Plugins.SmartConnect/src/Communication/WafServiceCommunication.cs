/*
 * Wraps calls to the settings service, each using the client and session taken from the connection
 * manager at call time. Each method asks for one thing: a web connection, a default or accessible
 * result list, admin rights, a search, info or store dialog, the organization ID, or a single-use
 * login token. Every method except GetFirstWebConnection logs failures and rethrows, and the info
 * and store dialog lookups wrap the error in a translated SmartConnectException. WebIntegration
 * creates one of these per link and uses the search dialog, organization ID and token calls.
 */
using System;
using System.Linq;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Organization;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Web;

namespace RalviVik.Desktop.Plugins.SmartConnect.Communication
{
    public class WafServiceCommunication
    {
        private static ILogger logger = Logger.GetLogger(typeof(WafServiceCommunication));
        /// <summary>
        /// Source of the service client and session for every call; it is stored as given, and a
        /// null value fails only when a method first uses it.
        /// </summary>
        private readonly IConnectionManager connectionManager;

        public WafServiceCommunication(IConnectionManager connectionManager)
        {
            this.connectionManager = connectionManager;
        }

        /// <summary>
        /// Returns null when the service sends no headers; this method has no try/catch, so errors
        /// reach the caller unlogged.
        /// </summary>
        public WebConnectionHeader GetFirstWebConnection()
        {
            var webConnectionHeaders = this.connectionManager.SettingsServiceClient.GetWebConnectionHeaders(connectionManager.SettingServiceSession, new WebConnectionQuery());
            return webConnectionHeaders.FirstOrDefault();
        }

        /// <summary>
        /// Three outcomes: the Guid of the first header marked default, Guid.Empty when headers
        /// exist but none is default, and Guid.Empty when the cabinet has no result lists.
        /// </summary>
        public Guid GetDefaultResultListByFileCabinetGuid(Guid fileCabinetGuid)
        {
            try
            {
                var client = this.connectionManager.SettingsServiceClient;
                var session = this.connectionManager.SettingServiceSession;
                var resultListHeaders = client.GetResultListHeaders(session, new ResultListQuery { FileCabinetGuid = fileCabinetGuid });
                if (resultListHeaders.Count > 0)
                {
                    // Guid.Empty is returned when no header is marked as default.
                    var defaultHeader = resultListHeaders.FirstOrDefault(item => item.IsDefault);
                    return defaultHeader != null ? defaultHeader.Guid : Guid.Empty;
                }

                return Guid.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve default resultlist for filecabinet with guid {0}.", fileCabinetGuid.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// True whenever the service returns a list, even an empty one; false only for a null
        /// result. Service errors are logged and rethrown, not turned into false.
        /// </summary>
        public bool CheckIfUserHasAccessToResultList(Guid resultListGuid)
        {
            try
            {
                var client = this.connectionManager.SettingsServiceClient;
                var session = this.connectionManager.SettingServiceSession;
                bool ret = client.GetResultListHeaders(session, new ResultListQuery { Guid = resultListGuid }) != null;
                return ret;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to check access to resultlist with guid {0}.", resultListGuid.ToString(), ex);
                throw ex;
            }
        }

        public bool CheckIfCurrentUserIsOwnerOfConfiguration(SmartConnectHeader header)
        {
            try
            {
                // Asks whether the session user holds admin rights on the SmartConnect relation
                // identified by the header Guid.
                bool ret = this.connectionManager.SettingsServiceClient.HasAdminRight(connectionManager.SettingServiceSession, RelationSettingsType.SmartConnect, header.Guid);
                return ret;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to check ownership of SmartConnect configuration with guid {0}.", header.Guid, ex);
                throw ex;
            }
        }

        public SearchDialog GetSearchDialog(SmartConnectHeader header)
        {
            try
            {
                var client = connectionManager.SettingsServiceClient;
                var session = connectionManager.SettingServiceSession;

                // Only the first dialog matching the header's dialog Guid is used, loaded with its
                // fields.
                var searchDialog = client
                    .GetSearchDialogs(
                        session,
                        new SearchDialogQuery { Guid = header.Target.DialogGuid },
                        SearchDialogContentFilterFlag.Fields)
                    .FirstOrDefault();
                if (searchDialog == null)
                {
                    // An empty result is treated as lack of access; this exception is caught just
                    // below, logged, and rethrown unchanged with its stack trace.
                    throw new Exception(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("NoAccessToSearchDialog", header.Target.FileCabinetName, header.Target.DialogName, header.Name));
                }

                return searchDialog;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve search dialog for SmartConnect configuration with guid {0}.", header.Guid, ex);
                throw;
            }
        }

        public InfoDialog GetInfoDialog(SmartConnectHeader header)
        {
            try
            {
                var client = connectionManager.SettingsServiceClient;
                var session = connectionManager.SettingServiceSession;

                var infoDialog = client
                    .GetInfoDialogs(
                        session,
                        new InfoDialogQuery { Guid = header.Target.DialogGuid },
                        InfoDialogContentFilterFlag.Fields)
                    .FirstOrDefault();
                if (infoDialog == null)
                {
                    throw new Exception(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("NoAccessToSearchDialog", header.Target.FileCabinetName, header.Target.DialogName, header.Name));
                }

                return infoDialog;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve info dialog for SmartConnect configuration with guid {0}.", header.Guid, ex);
                // Unlike GetSearchDialog, the failure, including the no-access case above, reaches
                // the caller as a translated SmartConnectException with the dialog Guid and
                // original message, keeping the original as inner exception.
                throw SmartConnectException.CreateTranslatedFormatted(ex, "CannotGetDialog", header.Target.DialogGuid, ex.Message);
            }
        }

        public StoreDialog GetStoreDialog(SmartConnectHeader header)
        {
            try
            {
                var client = connectionManager.SettingsServiceClient;
                var session = connectionManager.SettingServiceSession;

                var storeDialog = client
                    .GetStoreDialogs(
                        session,
                        new StoreDialogQuery { Guid = header.Target.DialogGuid },
                        StoreDialogContentFilterFlag.Fields)
                    .FirstOrDefault();
                if (storeDialog == null)
                {
                    throw new Exception(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("NoAccessToSearchDialog", header.Target.FileCabinetName, header.Target.DialogName, header.Name));
                }

                return storeDialog;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve store dialog for SmartConnect configuration with guid {0}.", header.Guid, ex);
                throw SmartConnectException.CreateTranslatedFormatted(ex, "CannotGetDialog", header.Target.DialogGuid, ex.Message);
            }
        }

        public int GetOrganizationId()
        {
            try
            {
                var client = connectionManager.SettingsServiceClient;
                var session = connectionManager.SettingServiceSession;
                // Looks up the organization by the Guid carried in the current session, not by any
                // argument.
                var headers = client.GetOrganizationHeaders(session, new OrganizationQuery { Guid = connectionManager.SettingServiceSession.OrganizationGuid });

                var header = headers.FirstOrDefault();
                // A missing header or a header without an ID both end in the translated
                // "CannotGetOrgId" error, which is then logged and rethrown.
                if (header != null && header.ID.HasValue)
                {
                    return header.ID.Value;
                }

                throw new Exception(ApplicationHolder.LocalizationFacade.GetFormattedTranslation("CannotGetOrgId"));
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve organization id for current user.", ex);
                throw ex;
            }
        }

        public string GetSingleUsageToken()
        {
            try
            {
                var client = connectionManager.SettingsServiceClient;
                var session = connectionManager.SettingServiceSession;

                // Each call asks the service for a new single-use token; WebIntegration adds it to
                // the link only when it is non-empty.
                string singleUsageToken = client.CreateLoginToken(session,
                    new TokenDetails
                    {
                        Usage = TokenType.SingleUsage
                    });
                return singleUsageToken;
            }
            catch (Exception ex)
            {
                logger.Error("Unable to retrieve single usage token for current user.", ex);
                throw ex;
            }
        }
    }
}
