using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using RalviVik.Desktop.Logging;

using Environment = System.Environment;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    /// <summary>
    /// <para>
    /// Responsible for saving and restoring the scanned documents. 
    /// It writes one XML file to %userprofile%\AppData\Local\RalviVik\Desktop\DWScannedDocuments.xml
    /// </para>
    /// <para>
    /// Other plugins can share/transfer the documents via this file.
    /// So there are shared resources between unknown users and unknown plugins. Thats the reason why we have some issues with thread safety. 
    /// </para>
    /// </summary>
    public class ScannedDocumentsSerializer : IScannedDocumentsSerializer
    {
        /// <summary>
        /// Not thread safe storage of the file path
        /// </summary>
        private static string storageFilePath;

        /// <summary>
        /// Syncs the save and restore method.
        /// </summary>
        private static object writeLock = new object();

        /// <summary>The current storage path.</summary>
        public static string StorageFilePath
        {
            // The getter fills in the default path on first use. The setter stores any value
            // without a lock, and setting null or empty brings back the default on the next read.
            get { AssureValidStoragePath(); return storageFilePath; }
            set { storageFilePath = value; }
        }
        
        private ILogger logger = Logger.GetLogger(typeof(ScannedDocumentsSerializer));    

        /// <summary>
        /// static getter for the scanned documents
        /// </summary>
        public static ScannedDocuments ScannedDocuments { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ScannedDocumentsSerializer()
        {
            // The lock keeps two constructors running together from creating two different static
            // ScannedDocuments instances.
            lock (writeLock)
            {
                AssureValidStoragePath();

                if (ScannedDocuments == null)
                {
                    ScannedDocuments = new ScannedDocuments();
                }
            }
        }

        /// <summary>
        /// Makes sure storage path is set to something sane.
        /// Needed because C# supports only compile time default values for function arguments.
        /// </summary>
        private static void AssureValidStoragePath()
        {
            if (string.IsNullOrEmpty(storageFilePath))
            {
                string roamingAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                storageFilePath = Path.Combine(roamingAppData, @"RalviVik\Desktop\DWScannedDocuments.xml");

            }
        }
        
        /// <summary>
        /// Saves the scanned document settings.
        /// </summary>
        public void SaveSettingsToFileSystem()
        {
            lock (writeLock)
            {
                try
                {
                    // The version string is stamped into every saved file, whatever version was
                    // loaded.
                    ScannedDocuments.Version = "006";
                    if (!Directory.Exists(Path.GetDirectoryName(storageFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(storageFilePath));
                    }
                    // FileMode.Create truncates an existing file, so a failure during WriteObject
                    // can leave the file partly written. The error is only logged.
                    using (FileStream stream = new FileStream(storageFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(ScannedDocuments));
                        serializer.WriteObject(stream, ScannedDocuments);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(@"Could not save scanned documents to filesystem.", exception);
                }
            }
        }


        /// <summary>
        /// Load the scanned documents
        /// </summary>
        public void LoadSettingsFromFileSystem()
        {
            lock (writeLock)
            {
                ScannedDocuments doument = null;
                // first check if we have any persisted version to deserialize from
                if (File.Exists(storageFilePath))
                {
                    // if we have a file; 
                    try
                    {
                        // FileShare.None makes opening fail while another process holds the file.
                        // The error is logged and the documents fall back to an empty set.
                        using (FileStream fileStream = new FileStream(storageFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            DataContractSerializer serializer = new DataContractSerializer(typeof(ScannedDocuments));
                            try
                            {
                                XmlReader xmlReader = XmlReader.Create(fileStream);
                                XmlDictionaryReader dictionaryReader = new AppSettingsReader(xmlReader);

                                // A read or parse error is only printed to the console. doument
                                // then stays null and is handled below.
                                doument = (ScannedDocuments)serializer.ReadObject(dictionaryReader);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Error(@"Could not load settings from filesystem.", exception);
                    }

                    // Unlike the settings serializer, nothing here tries to recover a document
                    // that failed to load. The inner check is still null, so the error is always
                    // logged.
                    if (doument == null)
                    {
                        logger.Warning("Settings file was found but deserialization didn't result in usable data. Trying to update settings...");

                        if (doument == null)
                        {
                            logger.Error("Failed to update settings. User will loose scan settings and persisted previews." );
                        }
                    }
                }
                else
                {
                    logger.Warning("No settings file found. Searchpath was: " + storageFilePath);
                }

                // ScannedDocuments is never left null. A missing or unreadable file gives an empty
                // collection, which replaces anything loaded before.
                ScannedDocuments = doument ?? new ScannedDocuments();
            }
        }
    }
}
