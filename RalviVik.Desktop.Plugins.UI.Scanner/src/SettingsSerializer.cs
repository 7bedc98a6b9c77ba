/*
 * Persists the scanner's ApplicationSettings as DataContract XML in a single file under the user's
 * local application data folder. The settings object and the file path are static, so every
 * instance shares them, and one static lock serializes construction, saving and loading. Loading
 * first tries a normal read through AppSettingsReader and then runs a property-level update. If no
 * object results, it falls back to a schema-level update. After a load, ApplicationSettings is
 * never null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    public class SettingsSerializer : ISettingsSerializer
    {
        public SettingsSerializer()
        {
            lock (writeLock)
            {
                // The default path is set only when none is present, so a path assigned earlier
                // through StorageFilePath is kept.
                if (storageFilePath == null)
                {
                    var specialFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    storageFilePath = Path.Combine(specialFolderPath, "RalviVik", "Desktop", "DWScannerSettingsStorage.xml");

                }

                if(ApplicationSettings == null)
                {
                    ApplicationSettings = new ApplicationSettings();
                }
            }
        }

        [ExcludeFromCodeCoverage]
        public void SaveSettingsToFileSystem()
        {
            lock (writeLock)
            {
                try
                {
                    // Every save stamps the current schema version before writing.
                    ApplicationSettings.Version = "005";
                    if (!Directory.Exists(Path.GetDirectoryName(storageFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(storageFilePath));
                    }

                    // FileMode.Create truncates an existing file. Errors during the save are
                    // logged and swallowed, so callers cannot tell that the save failed.
                    using (FileStream stream = new FileStream(storageFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(ApplicationSettings));
                        serializer.WriteObject(stream, ApplicationSettings);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Could not save settings to filesystem.", ex);
                }
            }
        }

        public void LoadSettingsFromFileSystem()
        {
            lock (writeLock)
            {
                ApplicationSettings result = null;

                if (File.Exists(storageFilePath))
                {
                    try
                    {
                        using (FileStream stream = new FileStream(storageFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            DataContractSerializer serializer = new DataContractSerializer(typeof(ApplicationSettings));
                            try
                            {
                                var reader = XmlReader.Create(stream);
                                var appSettingsReader = new AppSettingsReader(reader);
                                // A failed read is written to the console only and leaves result
                                // null, which triggers the schema update below.
                                result = (ApplicationSettings)serializer.ReadObject(appSettingsReader);
                            }
                            catch (Exception e)
                            {
                                System.Console.WriteLine(e);
                            }
                        }
                        var updater = new SettingsUpdater();
                        // The property update runs even when result is null.
                        updater.UpdateFromChangedProperty(result, storageFilePath);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Could not load settings from filesystem.", ex);
                    }

                    if (result == null)
                    {
                        logger.Warning("Settings file was found but deserialization didn't result in usable data. Trying to update settings...");
                        var updater = new SettingsUpdater();
                        // The schema update re-reads the file from its path and returns null when
                        // it cannot produce settings.
                        result = updater.UpdateFromChangedSchema(storageFilePath);
                        if (result == null)
                        {
                            logger.Error("Failed to update settings. User will loose scan settings and persisted previews.");
                        }
                    }
                }
                else
                {
                    logger.Warning("No settings file found. Searchpath was: " + storageFilePath);
                }

                // A missing or unreadable file falls back to fresh default settings, discarding
                // the stored documents and templates.
                ApplicationSettings = result != null ? result : new ApplicationSettings();
            }
        }
        public static string StorageFilePath
        {
            // Replaces the storage path used by later loads and saves, for example to point at
            // another file. The setter is not guarded by the lock.
            set { storageFilePath = value; }
        }
        public static ApplicationSettings ApplicationSettings
        {
            get;
            private set;
        }

        private static string storageFilePath;

        private static readonly Object writeLock = new Object();
        #region ---------- private fields --------------------------------------
        private readonly ILogger logger = Logger.GetLogger(typeof(SettingsSerializer));
        #endregion
    }

    public interface ISettingsSerializer
    {
        void SaveSettingsToFileSystem();
        void LoadSettingsFromFileSystem();
    }
}
