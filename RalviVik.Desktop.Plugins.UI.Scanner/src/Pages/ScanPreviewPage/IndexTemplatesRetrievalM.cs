/*
 * Loads the list of index templates from a config service client and fetches single refreshed
 * templates on demand. Load discards any existing client and starts an asynchronous
 * GetIndexTemplates call. The result arrives through GetIndexTemplatesCompleted, which raises
 * IndexTemplatesLoaded on success and ErrorOccured on failure. The client is shared between the
 * list load and GetRefreshedIndexTemplateM. RecreateClient replaces it when it is missing or older
 * than five minutes, moving the completion handler from the old client to the new one. The license
 * info stored by Load is used for every client created later.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Security;

    using RalviVik.Desktop.Logging;
    using RalviVik.Desktop.Plugins.UI.Scanner.Clients;
    using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
    using RalviVik.Jobs.Licenses;

    public class ConfigClientFactory : IConfigClientFactory
    {
        public IAsyncConfigServiceClient Create(TargetSystemId targetSystemId, LicenseInfo licenseInfo)
        {
            return new AsyncConfigServiceClient(targetSystemId, licenseInfo);
        }
    }

    public class IndexTemplatesRetrievalM : IIndexTemplatesRetrievalM
    {
        /// <summary>
        /// Set by Load and read by RecreateClient. Before the first Load it is null.
        /// </summary>
        private LicenseInfo licenseInfo;

        private readonly IConfigClientFactory configClientFactory;

        private IAsyncConfigServiceClient configServiceClient;

        private DateTime lastClientCreation = DateTime.MinValue;

        /// <summary>
        /// Maximum age of a client before RecreateClient replaces it on the next use.
        /// </summary>
        private static TimeSpan recreationTime = TimeSpan.FromMinutes(5);

        public IndexTemplatesRetrievalM()
            : this(new ConfigClientFactory())
        {
        }

        public IndexTemplatesRetrievalM(IConfigClientFactory configClientFactory)
        {
            this.configClientFactory = configClientFactory;
        }

        private static readonly ILogger logger = Logger.GetLogger(typeof(IndexTemplatesRetrievalM));

        #region events

        /// <summary>
        /// Starts with an empty delegate, so raising it with no subscribers does not throw.
        /// </summary>
        public event IndexTemplatesLoadedEventHandler IndexTemplatesLoaded = delegate { };

        private void IndexTemplatesLoadedEvent(IEnumerable<IndexTemplateM> indexTemplates)
        {
            IndexTemplatesLoaded(this, new IndexTemplatesLoadedEventArgs(indexTemplates));
        }

        #endregion

        #region error handling events

        public event ErrorEventHandler ErrorOccured;

        private void RaiseErrorOccuredEvent(Exception ex)
        {
            ErrorOccured(this, new ErrorEventArgs(ex));
        }

        #endregion

        #region public members

        /// <summary>
        /// Detaches the handler and drops the client. The next RecreateClient therefore always
        /// builds a new one, whatever the client's age.
        /// </summary>
        public void ReInitialize()
        {
            DeInitialize();
            configServiceClient = null;
        }

        /// <summary>
        /// Errors are not thrown to the caller here. They are reported through ErrorOccured, and on
        /// success the templates arrive later through IndexTemplatesLoaded.
        /// </summary>
        public void Load(TargetSystemId targetSystemId, LicenseInfo licenseInfo)
        {
            ReInitialize();
            try
            {
                this.licenseInfo = licenseInfo;
                RetreiveIndexTemplatesFromConfigService(targetSystemId);
            }
            catch (Exception ex)
            {
                RaiseErrorOccuredEvent(ex);
            }
        }

        public void DeInitialize()
        {
            if (configServiceClient != null)
            {
                configServiceClient.GetIndexTemplatesCompleted -= GetIndexTemplatesCompleted;
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// GetIndexTemplates only starts the call; its result comes back through
        /// GetIndexTemplatesCompleted. DesktopServiceUnavailableException passes through unchanged.
        /// Any other exception is replaced by an UnknownInternalFaultException that does not carry
        /// the original.
        /// </summary>
        private void RetreiveIndexTemplatesFromConfigService(TargetSystemId targetSystemId)
        {
            try
            {
                RecreateClient(targetSystemId);
                configServiceClient.GetIndexTemplates();
            }
            catch (DesktopServiceUnavailableException e)
            {
                logger.Error("Error during initialization. Creating the ConfigService client failed.", e);
                throw;
            }
            catch (Exception e)
            {
                logger.Error("Error during initialization. Creating the ConfigService client failed.", e);
                throw new UnknownInternalFaultException();
            }
        }

        /// <summary>
        /// Replaces the client when more than five minutes have passed since the last creation, or
        /// when none exists. Detaching the handler from the old client keeps its completions from
        /// raising events here.
        /// </summary>
        private void RecreateClient(TargetSystemId targetSystemId)
        {
            if (DateTime.Now - lastClientCreation > recreationTime || configServiceClient == null)
            {
                lastClientCreation = DateTime.Now;

                if (configServiceClient != null)
                {
                    configServiceClient.GetIndexTemplatesCompleted -= GetIndexTemplatesCompleted;
                }

                configServiceClient = configClientFactory.Create(targetSystemId, licenseInfo);
                configServiceClient.GetIndexTemplatesCompleted += GetIndexTemplatesCompleted;
            }
        }

        /// <summary>
        /// Synchronous call that returns the template directly instead of through an event. After a
        /// MessageSecurityException or CommunicationObjectFaultedException, it retries exactly once
        /// with a freshly built client. If the retry fails, that exception propagates. Any other
        /// exception is logged and rethrown.
        /// </summary>
        public IndexTemplateM GetRefreshedIndexTemplateM(TargetSystemId targetSystemId, string configurationName, Guid configurationId)
        {
            try
            {
                RecreateClient(targetSystemId);
                return configServiceClient.GetRefreshedIndexTemplate(targetSystemId, configurationName, configurationId);
            }
            catch(Exception e)
            {
                logger.Warning("Getting the refreshed index templates failed on first attempt.", e);
                if (e is MessageSecurityException || e is CommunicationObjectFaultedException)
                {
                    // There was a problem with the client, force it to be recreated
                    lastClientCreation = DateTime.MinValue;

                    RecreateClient(targetSystemId);
                    return configServiceClient.GetRefreshedIndexTemplate(targetSystemId, configurationName, configurationId);
                }

                throw;
            }
        }

        private void GetIndexTemplatesCompleted(object sender, GetIndexTemplatesEventArgs e)
        {
            if (!e.HasError)
            {
                // Service results are sorted by name, then the two built-in templates are placed
                // in front. For example, a result of [B, A] becomes [DefaulTemplate,
                // IdentificationTemplate, A, B].
                var indexTemplates = e.Result.OrderBy(header => header.Name).ToList();
                indexTemplates.Insert(0, IndexTemplateM.DefaulTemplate);
                indexTemplates.Insert(1, IndexTemplateM.IdentificationTemplate);

                IndexTemplatesLoadedEvent(indexTemplates);
            }
            else
            {
                RaiseErrorOccuredEvent(e.Exception);
            }
        }

        #endregion
    }
}
