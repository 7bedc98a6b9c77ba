using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using Environment = System.Environment;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    /// <summary>
    /// Responsible for saving and restoring the ApplicationSettings. 
    /// It writes one xml file to %userprofile%\AppData\Local\RalviVik\Desktop\DWScannerSettingsStorage.xml
    /// </summary>
    public class ScanSettingsSerializer : IScanSettingsSerializer
    {
        private static string storageFilePath;
        private static object writeLock = new object();

        /// <summary>
        /// Mutable but not thread safe.
        /// </summary>
        public static string StorageFilePath { set { storageFilePath = value; } }

        /// <summary>
        /// It should be sync since it should be always a valid state.
        /// </summary>
        public static ApplicationSettings ApplicationSettings { get; private set; }

        private ILogger logger = Logger.GetLogger(typeof(ScanSettingsSerializer));

        /// <summary>
        /// For the string arguments we can't use the default values because c# just takes compile time methods.
        /// </summary>
        public ScanSettingsSerializer()
        {
            lock (writeLock)
            {
                // Only null is checked here, unlike the documents serializer. A path set to an
                // empty string stays empty and makes file access fail.
                if (storageFilePath == null)
                {
                    string roamingAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    storageFilePath = Path.Combine(roamingAppData, @"RalviVik\Desktop\DWScannerSettingsStorage.xml");
                }

                if (ApplicationSettings == null)
                {
                    ApplicationSettings = new ApplicationSettings();
                }
            }
        }

        /// <summary>
        /// Tries to persists all settings in the file system.
        /// </summary>
        public void SaveSettingsToFileSystem()
        {
            lock (writeLock)
            {
                try
                {
                    ApplicationSettings.Version = "006";
                    if (!Directory.Exists(Path.GetDirectoryName(storageFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(storageFilePath));
                    }
                    // FileMode.Create truncates the file before writing. A failed write is logged
                    // and can leave a partial file.
                    using (FileStream stream = new FileStream(storageFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(ApplicationSettings));
                        serializer.WriteObject(stream, ApplicationSettings);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(@"Could not save settings to filesystem.", exception);
                }
            }
        }

        /// <summary>
        /// Restores the settings from the user profile path.
        /// </summary>
        public void LoadSettingsFromFileSystem()
        {
            lock (writeLock)
            {
                ApplicationSettings settings = null;
                // first check if we have any persisted version to deserialize from
                if (File.Exists(storageFilePath))
                {
                    // if we have a file; 
                    try
                    {
                        // Holds an exclusive open. A file held by another process fails to open
                        // and ends up on the recovery path below.
                        using (FileStream fileStream = new FileStream(storageFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            DataContractSerializer serializer = new DataContractSerializer(typeof(ApplicationSettings));
                            try
                            {
                                XmlReader xmlReader = XmlReader.Create(fileStream);
                                XmlDictionaryReader dictionaryReader = new AppSettingsReader(xmlReader);

                                settings = (ApplicationSettings)serializer.ReadObject(dictionaryReader);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e);
                            }
                        }

                        // try to update the loaded settings according to changes to TargetVersion.xml
                        var updater = new SettingsUpdater();
                        // This runs even when deserialization failed, so settings may be null
                        // here. Any exception it throws is caught and logged by the outer handler.
                        updater.UpdateFromChangedProperty(settings, storageFilePath);
                    }
                    catch (Exception exception)
                    {
                        logger.Error(@"Could not load settings from filesystem.", exception);
                    }

                    // if we couldn't deserialize the settings, try to update them
                    if (settings == null)
                    {
                        logger.Warning("Settings file was found but deserialization didn't result in usable data. Trying to update settings...");

                        var updater = new SettingsUpdater();
                        // When the normal read produced nothing, the file is handed to the schema
                        // updater as a last attempt before falling back to defaults.
                        settings = updater.UpdateFromChangedSchema(storageFilePath);
                        if (settings == null)
                        {
                            logger.Error("Failed to update settings. User will loose scan settings and persisted previews." );
                        }
                    }
                }
                else
                {
                    logger.Warning("No settings file found. Searchpath was: " + storageFilePath);
                }

                // ApplicationSettings is never null after a load. Without usable data, defaults
                // replace the current settings.
                ApplicationSettings = settings ?? new ApplicationSettings();
            }
        }
    }
}
