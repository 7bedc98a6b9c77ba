/*
 * Loads and saves the scanner settings and fetches index templates from a remote config service.
 * Initialize first loads the locally persisted settings, removes documents whose preview images
 * are gone and raises LocalSettingsLoaded. It then asks the config client for index templates.
 * That request completes asynchronously in GetIndexTemplatesCompleted, which raises
 * RemoteSettingsLoaded or ErrorOccured. The config client is reused for five minutes and then
 * recreated. Resetting lastClientCreation to DateTime.MinValue forces a new client on the next
 * call. Settings are held in the static SettingsSerializer.ApplicationSettings, which every
 * instance shares.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Security;
using RalviVik.Desktop.Plugins.UI.Scanner.Clients;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer;
using System.Linq;
using System.ServiceModel;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public class SettingsRetrievalM : ISettingsRetrievalM
    {
        #region ----- public members --------------------------------------------
        public SettingsRetrievalM(IConfigClientFactory configClientFactory, IOrphanedImageRemover orphanedImageRemover)
        {
            this.configClientFactory = configClientFactory;
            this.orphanedImageRemover = orphanedImageRemover;
      }

        /// <summary>
        /// Uses the default ConfigClientFactory when no factory is injected.
        /// </summary>
        public SettingsRetrievalM(IOrphanedImageRemover orphanedImageRemover)
            : this(new ConfigClientFactory(), orphanedImageRemover)
        {
        }

        public event LocalSettingsLoadedEventHandler LocalSettingsLoaded;
        public event RemoteSettingsLoadedEventHandler RemoteSettingsLoaded;
        public event ErrorEventHandler ErrorOccured;
        #endregion

        #region ----- private members -------------------------------------------

        private void RaiseLocalSettingsLoadedEvent(PersistableSettings settings)
        {
            var handler = LocalSettingsLoaded;
            if (handler != null)
            {
                var args = new LocalSettingsLoadedEventArgs(settings);
                handler(this, args);
            }
        }

        private void RaiseRemoteSettingsLoadedEvent(IEnumerable<IndexTemplateM> indexTemplates, IndexTemplateM lastUsedIndexTemplate)
        {
            var handler = RemoteSettingsLoaded;
            if (handler != null)
            {
                var args = new RemoteSettingsLoadedEventArgs(indexTemplates, lastUsedIndexTemplate);
                handler(this, args);
            }
        }
        
        private void RaiseErrorOccuredEvent(Exception ex)
        {
            var handler = ErrorOccured;
            if (handler != null)
            {
                var args = new ErrorEventArgs(ex);
                handler(this, args);
            }
        }

        public RalviVik.Desktop.TargetSystemInfo TargetSystemInfo
        {
            get
            {
                return targetSystemInfo;
            }

            set
            {

                // A null value is ignored and the current target system is kept.
                if (value == null)
                    return;
                
                targetSystemInfo = value;
                logger.Debug("Updating config service client due to change of targetsystem...");
                // Resetting the creation time forces a new client bound to the new target system.
                // Exceptions from the retrieval are not caught here and reach the caller of the
                // setter.
                lastClientCreation = DateTime.MinValue;
                RetreiveIndexTemplatesFromConfigService();
                logger.Debug("Finished updating config service client due to change of targetsystem...");
            }
        }

        #endregion

        #region ----- interface implementation ---------------------------------

        public void Initialize(RalviVik.Desktop.TargetSystemInfo targetSystemInfo)
        {
            try
            {
                // Local settings are loaded before the target system is stored. If loading fails,
                // the target system stays unset and no remote retrieval happens, and the failure
                // is reported only through ErrorOccured.
                LoadSerializedSettings();

                this.targetSystemInfo = targetSystemInfo;

                RetreiveIndexTemplatesFromConfigService();
            }
            catch (Exception ex)
            {
                RaiseErrorOccuredEvent(ex);
            }
        }

        public void LoadRemoteSettings(RalviVik.Desktop.TargetSystemInfo targetSystemInfo)
        {
            try
            {
                // A new client is forced only when the target system differs by Equals. An
                // unchanged target reuses the client if it is younger than five minutes.
                if (!object.Equals(this.targetSystemInfo, targetSystemInfo))
                    lastClientCreation = DateTime.MinValue;

                this.targetSystemInfo = targetSystemInfo;

                RetreiveIndexTemplatesFromConfigService();
            }
            catch (Exception ex)
            {
                RaiseErrorOccuredEvent(ex);
            }
        }

        public void DeInitialize()
        {
            // Detaches the completion handler so that a late response from the config service
            // raises no events after deinitialization.
            if (configServiceClient != null)
            {
                configServiceClient.GetIndexTemplatesCompleted -= GetIndexTemplatesCompleted;
            }
        }
        #endregion


        #region ----- private members ------------------------------------------
        private void LoadSerializedSettings()
        {
            try
            {
                // Any failure in this block, including one from the orphan removal or from an
                // event handler, is logged and replaced by
                // DeserializeLocalSettingsFailedException.
                settingsSerializer.LoadSettingsFromFileSystem();

                var acquisitionPages = SettingsSerializer.ApplicationSettings.Documents.ToList();
                //Removing all orphaned images and refreshing the document m's
                var refreshedDocuments = orphanedImageRemover.Remove(acquisitionPages).ToList();

                //sort here and get last used template  
                var sortedScanTemplates = SettingsSerializer.ApplicationSettings.ScanTemplates.OrderBy(x => x.Name);
                // The last used template is looked up by ID among the name-sorted templates. It is
                // null when the stored ID matches none of them.
                var lastUsedScanTemplate = sortedScanTemplates
                    .FirstOrDefault(x => x.ID == SettingsSerializer.ApplicationSettings.LastUsedScanTemplateID);

                var settings = new PersistableSettings
                                   {
                                       IsAutoUploadEnabled = SettingsSerializer.ApplicationSettings.AutoUploadEnabled,
                                       Documents = refreshedDocuments,
                                       LastUsedScanTemplate = lastUsedScanTemplate,
                                       ScanTemplates = sortedScanTemplates
                                   };



                RaiseLocalSettingsLoadedEvent(settings);
            }
            catch (Exception ex)
            {
                logger.Error("Error during initialization. Deserializing the local settings failed.", ex);
                throw new DeserializeLocalSettingsFailedException();
            }
        }

        private void RetreiveIndexTemplatesFromConfigService()
        {
            // Without a target system there is no service to ask, so no request is made and no
            // event is raised.
            if (targetSystemInfo == null)
                return;

            try
            {
                RecreateClient();

                configServiceClient.GetIndexTemplates();
            }
            catch (DesktopServiceUnavailableException ex)
            {
                logger.Error("Error during initialization. Creating the ConfigService client failed.", ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error("Error during initialization. Creating the ConfigService client failed.", ex);
                throw new UnknownInternalFaultException();
            }
        }

        private void RecreateClient()
        {
            // Example: on the first call lastClientCreation is MinValue, so the difference is huge
            // and a client is created. A call three minutes later reuses that client, and a call
            // six minutes later recreates it.
            if ((DateTime.Now - lastClientCreation) > recreationTime)
            {
                // The handler is detached from the old client so that its late responses cannot
                // raise events alongside the new client's.
                if (configServiceClient != null)
                    configServiceClient.GetIndexTemplatesCompleted -= GetIndexTemplatesCompleted;

                configServiceClient = configClientFactory.Create(targetSystemInfo);
                configServiceClient.GetIndexTemplatesCompleted += GetIndexTemplatesCompleted;

                lastClientCreation = DateTime.Now;
            }
        }

        /// <summary>
        /// This call is synchronous, unlike the template list. A MessageSecurityException or
        /// CommunicationObjectFaultedException leads to exactly one retry with a freshly created
        /// client. A second failure, or any other exception, propagates to the caller.
        /// </summary>
        public IndexTemplateM GetRefreshedIndexTemplateM(string configurationName, Guid configurationId)
        {
            try
            {
                RecreateClient();

                return configServiceClient.GetRefreshedIndexTemplate(configurationName, configurationId);
            }
            catch (Exception e)
            {
                logger.Warning("Getting the refreshed index templates failed on first attempt.", e);

                if(e is MessageSecurityException || e is CommunicationObjectFaultedException)
                {
                    // force recreate of the client
                    lastClientCreation = DateTime.MinValue;

                    RecreateClient();

                    return configServiceClient.GetRefreshedIndexTemplate(configurationName, configurationId);
                }
                else
                {
                    throw;
                }
            }
        }

        private void GetIndexTemplatesCompleted(object sender, GetIndexTemplatesEventArgs e)
        {
            if (e.HasError == false)
            {
                // Templates from the service are sorted by name. When a target system is set, the
                // default storage setting is then placed first, ahead of the sorted entries.
                var refreshedIndexTemplates = e.Result.OrderBy(header => header.Name).ToList();

                if (targetSystemInfo != null)
                {
                    var defaultStorageSetting = new IndexTemplateM(Resources.DefaultStorageSetting,
                                                                        Common.Constants.DefaultIndexTemplateId);
                    
                    refreshedIndexTemplates.Insert(0, defaultStorageSetting);   
                }
                // The last used template is matched by ConfigurationId against the persisted ID
                // and is null when there is no match.
                var lastUsedIndexTemplate = refreshedIndexTemplates
                    .FirstOrDefault(x => x.ConfigurationId == SettingsSerializer.ApplicationSettings.LastUsedIndexTemplateID);

                RaiseRemoteSettingsLoadedEvent(refreshedIndexTemplates, lastUsedIndexTemplate);
            }
            else
            {
                // Service errors arrive through the event arguments and are forwarded as
                // ErrorOccured instead of being thrown.
                RaiseErrorOccuredEvent(e.Exception);
            }
        }

        public void Persist(PersistableSettings settings)
        {
            // Documents and the auto-upload flag are always overwritten. The last-used template
            // IDs are updated only when a template is given, so a null keeps the previously stored
            // ID.
            SettingsSerializer.ApplicationSettings.Documents = settings.Documents;
            SettingsSerializer.ApplicationSettings.AutoUploadEnabled = settings.IsAutoUploadEnabled;
            if (settings.LastUsedIndexTemplate !=null)
                SettingsSerializer.ApplicationSettings.LastUsedIndexTemplateID = settings.LastUsedIndexTemplate.ConfigurationId;
            if (settings.LastUsedScanTemplate != null)
                SettingsSerializer.ApplicationSettings.LastUsedScanTemplateID = settings.LastUsedScanTemplate.ID;
           

            settingsSerializer.SaveSettingsToFileSystem();
        }
        #endregion

        #region ---------- private fields --------------------------------------
        private RalviVik.Desktop.TargetSystemInfo targetSystemInfo;

        private readonly IConfigClientFactory configClientFactory;

        private readonly IOrphanedImageRemover orphanedImageRemover;
        private IAsyncConfigServiceClient configServiceClient;

        private ISettingsSerializer settingsSerializer = new SettingsSerializer();

        private static readonly Desktop.Logging.ILogger logger = Desktop.Logging.Logger.GetLogger(typeof(SettingsRetrievalM));
        private DateTime lastClientCreation = DateTime.MinValue;
        private static readonly TimeSpan recreationTime = TimeSpan.FromMinutes(5);
        #endregion
    }

    /// <summary>
    /// Holds the state that is exchanged between the settings loader and its consumers.
    /// </summary>
    public class PersistableSettingsBase
    {
        public IEnumerable<DocumentM> Documents { get; set; }
        public ScanTemplateM LastUsedScanTemplate {get; set;}
        public IndexTemplateM LastUsedIndexTemplate { get; set; }
        public bool IsAutoUploadEnabled { get; set; }

        public IEnumerable<Page> Pages { get; set; }
    }

    /// <summary>
    /// Adds the list of scan templates, which is only produced by the local load.
    /// </summary>
    public class PersistableSettings:PersistableSettingsBase
    {

        public IEnumerable<ScanTemplateM> ScanTemplates { get; set; }
    }
}
