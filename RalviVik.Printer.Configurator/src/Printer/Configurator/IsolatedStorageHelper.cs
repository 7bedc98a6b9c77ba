/*
 * Keeps printer process definition XML files in a "PrinterProcessDefs" folder of the user's
 * isolated storage, and reads, writes, imports and deletes them. A file's path is built from a
 * config id plus a suffix for its process type: "_REC" for recognition, "_SEP" for separation,
 * none for print. Import replaces the whole folder with the chosen files, and configuration ids
 * are then found by listing the "_REC" files. Deleting a configuration first reads its recognition
 * file to find the linked separation and print ids, and only then removes the files.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Collections.Generic;

using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator
{
    /// <summary>
    /// Utility methods for two-way deserialization/serialization
    /// of configuration files from and to isolated storage
    /// </summary>
    public static class IsolatedStorageHelper
    {
        /// <summary>
        /// Folder that holds every process definition file; GetProcessDefFilePath and the path
        /// strings elsewhere in this class all point into it.
        /// </summary>
        private const string isolatedDirectoryName = "PrinterProcessDefs";
        /// <summary>
        /// Suffix placed between the config id and ".xml" for recognition files;
        /// GetConfigurationIdsFromFiles also uses its length to cut the id out of a file name.
        /// </summary>
        private const string recognitionFileNameSuffix = "_REC";
        private const string separationFileNameSuffix = "_SEP";

        /// <summary>
        /// Delete the files of the configuration file directory without deleting the directory.
        /// To be used for reimporting configuration files.
        /// </summary>
        internal static void ClearConfigurationsDirectory()
        {
            // GetFileNames returns bare file names, so the folder prefix is added back for
            // DeleteFile; subfolders are left untouched.
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string[] fileNames = userIsoStore.GetFileNames("PrinterProcessDefs/*.*");
            foreach (string fileName in fileNames)
            {
                userIsoStore.DeleteFile("PrinterProcessDefs/" + fileName);
            }
        }

        /// <summary>
        /// Try to find the Configuration (Recognize) file in isolated storage
        /// </summary>
        /// <param name="configId">The config identifier.</param>
        /// <returns>True if the Configuration file exists, else False</returns>
        public static bool ExistsConfigurationWithId(string configId)
        {
            // A configuration counts as present when its recognition file exists, regardless of
            // any separation or print files.
            return ExistsProcessDef(ProcessType.RecognizeProcess, configId);
        }

        /// <summary>
        /// Deletes Recognize, Separate, Print from isolated storage
        /// </summary>
        /// <param name="configId">The configuration identifier.</param>
        public static void DeleteConfiguration(string configId)
        {
            // The three flags start true so that a step that is skipped (no id found) is not
            // reported as a failure later.
            string failedFilePaths = string.Empty;
            bool recognizeFileDeleted = true;
            bool separationFileDeleted = true;
            bool printFileDeleted = true;

            Guid separationConfigId = Guid.Empty;
            Guid printConfigId = Guid.Empty;

            // The recognition file is read before anything is deleted, because it is the only
            // source of the linked ids; if it is missing, GetProcessDefReadStream throws
            // FileNotFoundException and no file is removed.
            RecognizePrinterProcessDef recConfig = GetRecognizePrinterProcessDef(configId.ToString());
            if (recConfig != null)
            {
                //Automatic import is a printer converter configuration with recognition step. So use ProcessDefAccessor
                //to get IDs of a possible separation step and the print config.
                ProcessDefAccessor accProc = new ProcessDefAccessor(recConfig);
                SelectProcessActConfig selectProcessConfig = accProc.SelectProcessActConfig;
                if (selectProcessConfig != null)
                {
                    // SelectedProcess.Type is a string, so it is compared with the enum member's
                    // name; any type other than a separation is taken to be the print
                    // configuration.
                    if (selectProcessConfig.SelectedProcess.Type == ProcessType.SeparateProcess.ToString())
                    {
                        separationConfigId = selectProcessConfig.SelectedProcess.Id;
                        SeparatePrinterProcessDef separateConfig = GetSeparatePrinterProcessDef(separationConfigId.ToString());
                        if(separateConfig != null)
                        {
                            ProcessDefAccessor procAccessor = new ProcessDefAccessor(separateConfig);
                            SeparateActConfig separateActConfig = procAccessor.SeparateActConfig;
                            if (separateActConfig != null)
                            {
                                // For a separation step, the print config is the one the
                                // separation uses for its first document.
                                printConfigId = separateActConfig.ProcessDefForFirstDocument.Id;
                            }
                        }
                    }
                    else 
                    {
                        printConfigId = selectProcessConfig.SelectedProcess.Id;
                    }
                }
            }

            // Deletion runs recognition, separation, print; each returns false instead of throwing
            // when the file is absent, so all three are tried before any error is raised.
            if (!string.IsNullOrEmpty(configId))
            {
                recognizeFileDeleted = DeleteProcessDef(ProcessType.RecognizeProcess, configId);
            }
            if (separationConfigId != Guid.Empty)
            {
                separationFileDeleted = DeleteProcessDef(ProcessType.SeparateProcess, separationConfigId.ToString());
            }
            if (printConfigId != Guid.Empty)
            {
                printFileDeleted = DeleteProcessDef(ProcessType.PrintProcess, printConfigId.ToString());
            }

            // Failed paths are joined with newlines so one exception can list every file that
            // could not be deleted.
            if (!recognizeFileDeleted)
                failedFilePaths += GetProcessDefFilePath(ProcessType.RecognizeProcess, configId) + "\n";
            if (!separationFileDeleted)
                failedFilePaths += GetProcessDefFilePath(ProcessType.SeparateProcess, separationConfigId.ToString()) + "\n";
            if (!printFileDeleted)
                failedFilePaths += GetProcessDefFilePath(ProcessType.PrintProcess, printConfigId.ToString()) + "\n";

            if (!recognizeFileDeleted || !separationFileDeleted || !printFileDeleted)
            {
                throw new FileNotFoundException(string.Format("Could not delete PrinterConfiguration with identifier {0}. The following file(s) were not found in isolated storage:\n{1}", configId, failedFilePaths));
            }                
        }

        /// <summary>
        /// Writes the files to isolated storage.
        /// </summary>
        /// <param name="fileInfos">The file infos.</param>        
        public static void ImportProcessDefsToIsolatedStorage(IEnumerable<FileInfo> fileInfos)
        {
            // The folder is created before the clear because ClearConfigurationsDirectory lists
            // and deletes inside it without checking that it exists.
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            if (!userIsoStore.DirectoryExists(isolatedDirectoryName))
                userIsoStore.CreateDirectory(isolatedDirectoryName);
            
            //Old configuration files should be deleted.
            ClearConfigurationsDirectory();                    
          	
            foreach (var fileInfo in fileInfos)
            {
                using (var stream = fileInfo.OpenRead())
                {
                    // Each file keeps its own name, so only files already named like "id_REC.xml",
                    // "id_SEP.xml" or "id.xml" can be found later by GetProcessDefFilePath;
                    // FileMode.Create overwrites any file of the same name.
                    using (IsolatedStorageFileStream targetStream = new IsolatedStorageFileStream("PrinterProcessDefs/" + fileInfo.Name, FileMode.Create, userIsoStore))
                    {                       
                        while (true)
                        {
                            // Each pass reads up to 100001 bytes and copies them, so a file of any
                            // length is copied in chunks.
                            byte[] data = new byte[100001];
                            // Read returns 0 at end of stream, which ends the copy. Only the first
                            // bytesRead bytes of the buffer are written, so a short final read adds no
                            // padding.
                            int bytesRead = stream.Read(data, 0, data.Length);
                            if (bytesRead <= 0)
                            {
                                break;
                            }
                            targetStream.Write(data, 0, bytesRead);
                        }                                                
                    }
                }
            }
            
        }

        /// <summary>
        /// Get all configuration configIds from the recognition ProcessDef files.
        /// </summary>
        public static List<string> GetConfigurationIdsFromFiles()
        {
            string configId;
            List<string> configIds = new List<string>();
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            // The folder is created when absent so that listing it on a fresh store returns an
            // empty array.
            if (!userIsoStore.DirectoryExists(isolatedDirectoryName))
                userIsoStore.CreateDirectory(isolatedDirectoryName);

            //Files could be edited prior to this call. So we are just checking the ProcessType
            //based on the file name suffix.
            string[] recIsoFileNames = userIsoStore.GetFileNames("PrinterProcessDefs/*_REC.xml");
            foreach (string recIsoFileName in recIsoFileNames)
            {
                // Cuts off "_REC.xml" (4 + 4 characters); for example "ABC_REC.xml" has length 11,
                // Remove(3) leaves "ABC", and "_REC.xml" alone gives "", which the next check
                // skips.
                configId = recIsoFileName.Remove(recIsoFileName.Length - (recognitionFileNameSuffix.Length + 4)); //4 = ".xml".Length

                // The Contains check keeps the list free of duplicates, which makes it a linear
                // search per file.
                if (configId != string.Empty && !configIds.Contains(configId))
                    configIds.Add(configId);
            }

            return configIds;
        }        
      

        /// <summary>
        /// Try to find a Process Definition File in isolated storage
        /// </summary>
        /// <param name="type">The file type.</param>
        /// <param name="configId">The config identifier.</param>
        /// <returns>True if the ProcessDef file exists, else False</returns>
        public static bool ExistsProcessDef(ProcessType type, string configId)
        {
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string fileName = GetProcessDefFilePath(type, configId);

            // The path goes through GetProcessDefFilePath, so a type other than the three
            // supported ones throws NotSupportedException before the store is queried.
            if (userIsoStore.FileExists(fileName))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Deletes the ProcessDef file for specified type and configId
        /// </summary>
        /// <param name="type">The file type.</param>
        /// <param name="configId">The config identifier.</param>
        /// <returns>True if the ProcessDef file was deleted, else False</returns>
        public static bool DeleteProcessDef(ProcessType type, string configId)
        {
            string fileName = GetProcessDefFilePath(type, configId);
            bool fileDeleted = false;
            IsolatedStorageFile userIsoStore = null;
            try
            {
                // If the store cannot be opened, userIsoStore stays null and the method returns
                // false instead of throwing.
                userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            }
            catch (IsolatedStorageException)
            {
                //Happens if the user did not allow isolated storage.
            }

            if (userIsoStore != null && userIsoStore.FileExists(fileName))
            {
                userIsoStore.DeleteFile(fileName);
                fileDeleted = true;
            }

            return fileDeleted;
        }

        /// <summary>
        /// Builds the store-relative path: for example RecognizeProcess with id "abc" gives
        /// "PrinterProcessDefs/abc_REC.xml", SeparateProcess gives "PrinterProcessDefs/abc_SEP.xml"
        /// and PrintProcess gives "PrinterProcessDefs/abc.xml".
        /// </summary>
        private static string GetProcessDefFilePath(ProcessType type, string configId)
        {
            string suffix ="";
            switch (type)
            {
                case ProcessType.RecognizeProcess:
                    suffix = recognitionFileNameSuffix;
                    break;
                case ProcessType.SeparateProcess:
                    suffix = separationFileNameSuffix;
                    break;
                case ProcessType.PrintProcess:
                    suffix = string.Empty;
                    break;
                default:
                    throw new NotSupportedException(string.Format("ProcessType {0} is not supported by IsolatedStorageModelProvider. Only ProcessDefs of type {1}, {2}, {3} are supported.", type, ProcessType.RecognizeProcess, ProcessType.SeparateProcess, ProcessType.PrintProcess));
            }
            return isolatedDirectoryName + "/" + configId + suffix + ".xml";
        }

        internal static RecognizePrinterProcessDef GetRecognizePrinterProcessDef(string id)
        {
            Stream stream;
            RecognizePrinterProcessDef processEntry = null;
            stream = GetProcessDefReadStream(ProcessType.RecognizeProcess, id);

            // Deserializes as the base ProcessDef and then casts with "as", so a file of another
            // ProcessDef kind yields null rather than an exception; DeleteConfiguration relies on
            // that null.
            processEntry = Serializer.DeserializeConfig<ProcessDef>(stream) as RecognizePrinterProcessDef;
            stream.Close();

            return processEntry;
        }

        internal static SeparatePrinterProcessDef GetSeparatePrinterProcessDef(string id)
        {
            Stream stream;
            SeparatePrinterProcessDef processEntry = null;

            stream = GetProcessDefReadStream(ProcessType.SeparateProcess, id);
            
            processEntry = Serializer.DeserializeConfig<ProcessDef>(stream) as SeparatePrinterProcessDef;
            stream.Close();

            return processEntry;
        }

        internal static PrinterProcessDef GetPrinterProcessDef(string id)
        {
            Stream stream;
            PrinterProcessDef processEntry = null;

            stream = GetProcessDefReadStream(ProcessType.PrintProcess, id);
            
            processEntry = Serializer.DeserializeConfig<ProcessDef>(stream) as PrinterProcessDef;
            stream.Close();            

            return processEntry;
        }

        internal static Stream GetProcessDefReadStream(ProcessType type, string configId)
        {
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string fileName = GetProcessDefFilePath(type, configId);

            if (!userIsoStore.FileExists(fileName))
                throw new FileNotFoundException(string.Format("Cannot read {0}. Isolated storage file with path {1} was not found.", type, fileName));

            // The caller owns the returned stream and has to close it; the Get*ProcessDef methods
            // close it after deserializing.
            return new IsolatedStorageFileStream(fileName, FileMode.Open, userIsoStore);
        }

        internal static Stream GetProcessDefWriteStream(ProcessType type, string configId, bool overwriteExistingFile)
        {
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string fileName = GetProcessDefFilePath(type, configId);

            // An existing file is a hard error unless overwriting was asked for.
            if (userIsoStore.FileExists(fileName) && !overwriteExistingFile)
                throw new IsolatedStorageException(string.Format("File {0} already exists. Cannot overwrite this file.", fileName));

            // The old file is deleted because the stream below opens with FileMode.CreateNew,
            // which fails when the file already exists.
            if (userIsoStore.FileExists(fileName))
                userIsoStore.DeleteFile(fileName);

            return new IsolatedStorageFileStream(fileName, FileMode.CreateNew, userIsoStore);
        }

    }

}
