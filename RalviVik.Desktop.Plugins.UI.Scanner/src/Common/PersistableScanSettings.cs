using System;
using System.Linq;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    /// <summary>
    /// Class used to persist information about the scan process.
    /// </summary>
    public class PersistableScanSettings : IPersistableScanSettings
    {
        /// <summary>
        /// Holds a value indicating whether the setting were loaded.
        /// </summary>
        private bool areSettingsLoaded = false;

        /// <summary>
        /// Holds a reference to the serialization mechanism implementation.
        /// </summary>
        private IScanSettingsSerializer settingsSerializer;

        /// <summary>
        /// Holds a reference to the repository that holds scan templates.
        /// </summary>
        private IScanTemplateRepository scanTemplateRepository;

        /// <summary>
        /// Stores a value indicating if the automatic upload is enabled.
        /// </summary>
        private bool isAutoUploadEnabled;

        /// <summary>
        /// Stores the desired last used ID of the <see cref="IndexTemplateM"/> that should be reused.
        /// </summary>
        private Guid lastUsedIndexTemplateID = Guid.Empty;

        /// <summary>
        /// Stores the desired last used ID of the <see cref="ScanTemplateM"/> that should be reused.
        /// </summary>
        private Guid lastUsedScanTemplateID = Guid.Empty;
       /// <summary>
        /// Stores a reference to the <see cref="ILogger"/> instance.
        /// </summary>
        private static ILogger logger = Logger.GetLogger(typeof(PersistableScanSettings));

        /// <summary>
        /// Constructs the instance of <see cref="PersistableScanSettings"/>.
        /// </summary>
        /// <param name="settingsSerializer">
        /// A concrete serializer to be used as the serialization mechanism.
        /// </param>
        public PersistableScanSettings(IScanSettingsSerializer settingsSerializer)
        {            
            this.settingsSerializer = settingsSerializer;
            // The repository gets the same serializer, so templates and settings use the same
            // store.
            this.scanTemplateRepository = new  ScanTemplateRepository(settingsSerializer);
        }

        /// <summary>
        /// Gets the repository that holds scan templates.
        /// </summary>
        public IScanTemplateRepository ScanTemplateRepository
        {
            get { return this.scanTemplateRepository; }
        }

        /// <summary>
        /// Gets the ID of the last used index template.
        /// </summary>
        public Guid LastUsedIndexTemplateID
        {
            get { return this.lastUsedIndexTemplateID; }
        }

        /// <summary>
        /// Gets the ID of the last used scan template.
        /// </summary>
        public Guid LastUsedScanTemplateID
        {
            get { return this.lastUsedScanTemplateID; }
        }

        /// <summary>
        /// Gets a value indicating if the automatic upload is enabled.
        /// </summary>
        public bool IsAutoUploadEnabled
        {
            get { return this.isAutoUploadEnabled; }
        }

        /// <summary>
        /// Loads the settings from the file system.
        /// </summary>
        public void Load()
        {
            if (this.areSettingsLoaded == false)
            {
                this.settingsSerializer.LoadSettingsFromFileSystem();

                // The values are read from the shared static ApplicationSettings after the call
                // above, not from the instance serializer.
                ApplicationSettings settings = ScanSettingsSerializer.ApplicationSettings;

                // If the stored version differs from VersionGecko, the file is saved again at
                // once. The fields below still come from this same settings object.
                if (settings.Version !=  VersionStrings.VersionGecko)
                {
                    settingsSerializer.SaveSettingsToFileSystem();
                }

                this.isAutoUploadEnabled = settings.AutoUploadEnabled;
                this.lastUsedIndexTemplateID = settings.LastUsedIndexTemplateID;
                this.lastUsedScanTemplateID = settings.LastUsedScanTemplateID;
                this.scanTemplateRepository.Initialize(settings.ScanTemplates);
                // The flag is set last. Until it is set, Load reads from the file on every call; a
                // throw before this leaves it false, so a later call tries again.
                this.areSettingsLoaded = true;
            }
        }

        /// <summary>
        /// Persists all ViewModels that should be restored when this dialog is shown again.
        /// </summary>
        /// <param name="lastUsedIndexTemplate">
        /// Defines the value, that will be persisted as the next last used index template.
        /// </param>
        /// <param name="lastUsedScanTemplate">
        /// Defines the value, that will be persisted as the next last used scan template.
        /// </param>
        public void Persist(bool isAutoUploadEnabled, Pages.ScanPreviewPage.IndexTemplateM lastUsedIndexTemplate, ScanTemplateM lastUsedScanTemplate)
        {
            // Every template in the repository is reset with RestoreToPreviousVersion before
            // saving, whatever the arguments are.
            foreach (var scanTemplate in this.scanTemplateRepository.ScanTemplates)
            {
                scanTemplate.RestoreToPreviousVersion();
            }

            this.isAutoUploadEnabled = isAutoUploadEnabled;

            // A null template stores Guid.Empty, which clears the remembered choice for next time.
            if (lastUsedIndexTemplate != null)
            {
                this.lastUsedIndexTemplateID = lastUsedIndexTemplate.ConfigurationId;
            }
            else
            {
                this.lastUsedIndexTemplateID = Guid.Empty;
            }

            if (lastUsedScanTemplate != null)
            {
                this.lastUsedScanTemplateID = lastUsedScanTemplate.ID;
            }
            else
            {
                this.lastUsedScanTemplateID = Guid.Empty;
            }

            // Only these three values are written to the shared settings object. Everything else
            // in it is saved as it already stands.
            ApplicationSettings settings = ScanSettingsSerializer.ApplicationSettings;

            settings.AutoUploadEnabled = isAutoUploadEnabled;
            settings.LastUsedIndexTemplateID = this.LastUsedIndexTemplateID;
            settings.LastUsedScanTemplateID = this.LastUsedScanTemplateID;
            this.settingsSerializer.SaveSettingsToFileSystem();
        }
    }
}
