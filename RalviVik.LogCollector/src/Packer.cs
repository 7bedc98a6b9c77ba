/*
 * Builds a timestamped zip archive in a destination folder from the log files of all current
 * applications plus optional extra files, and reports progress through PropertyChanged. CreateZip
 * opens the archive, AddFilesToZip adds entries and raises Progress by an equal share per file,
 * then CreateZip sets Progress to 100. Extra files are deleted once added.
 */
using RalviVik.LogCollector.Common;
using RalviVik.LogCollector.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace RalviVik.LogCollector
{
    internal class Packer : IPacker, INotifyPropertyChanged
    {
        private readonly IFileSystemAdapter fileSystemAdapter;
        private readonly ISettingsAdapter settingsAdapter;
        private double zipProgress;

        public delegate void PropertyChangeHandler(object sender, EventArgs data);

        public Packer(ISettingsAdapter settingsAdapter, IFileSystemAdapter fileSystemAdapter = null)
        {
            this.settingsAdapter = settingsAdapter;
            this.fileSystemAdapter = fileSystemAdapter ?? new FileSystemAdapter();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public double Progress
        {
            get
            {
                return zipProgress;
            }

            private set
            {
                // The setter replaces the current value, capped at 100;
                // assigning 100 therefore always ends at 100.
                zipProgress = value > 100 ? 100 : value;
                // The running method is set_Progress, so Substring(4) yields "Progress" as the
                // property name in the event.
                OnPropertyChange(MethodBase.GetCurrentMethod().Name.Substring(4));
            }
        }

        public string CreateZip(string destination, IEnumerable<string> systemInformationFiles = null)
        {
            // Combining a single part returns it unchanged, so this equals destination.
            string newDestination = Path.Combine(new string[] { destination });
            string zipPath = Path.Combine(destination, "DWDesktop_LogFiles_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".zip");

            if (!fileSystemAdapter.DirectoryExists(newDestination))
            {
                fileSystemAdapter.CreateDirectory(newDestination);
            }

            // Update mode opens an existing archive of the same name or creates one; the name
            // changes only from second to second.
            ZipArchive zipFile = ZipFile.Open(zipPath, ZipArchiveMode.Update);

            AddFilesToZip(systemInformationFiles ?? new List<string>(), zipFile);

            zipFile.Dispose();
            Progress = 100;

            return zipPath;
        }

        protected void OnPropertyChange(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void AddFilesToZip(IEnumerable<string> systemInformationFiles, ZipArchive zipFile)
        {
            // Counts listed log files whether they exist or not; missing ones add no progress, so
            // the total can fall short until the final 100.
            int fileCount = settingsAdapter.CurrentApplications
                .SelectMany(a => settingsAdapter.GetLogFiles(a))
                .Count() + (systemInformationFiles?.Count() ?? 0);
            // Integer division: three files give 33 each, reaching 99, and CreateZip's final
            // assignment makes it 100; with no files the share is 100.
            int percentPerFile = fileCount == 0 ? 100 : 100 / fileCount;
            int nDuplicateFiles;
            foreach (Application app in settingsAdapter.CurrentApplications)
            {
                foreach (LogFile file in settingsAdapter.GetLogFiles(app))
                {
                    string fileName = Path.GetFileName(file.Path);
                    if (fileSystemAdapter.FileExists(file.Path))
                    {
                        // Entries whose names contain this file name are counted and the count
                        // prefixed with two digits, so a second app.log becomes 01app.log under a
                        // folder named after app.Name; myapp.log would also count.
                        nDuplicateFiles = zipFile.Entries.Where(e => e.Name.Contains(fileName)).Count();
                        zipFile.CreateEntryFromFile(file.Path, app.Name + "\\" + (nDuplicateFiles > 0 ? nDuplicateFiles.ToString("00") : "") + fileName, CompressionLevel.Fastest);
                        Progress += percentPerFile;
                    }
                }
            }

            // Extra files go to the archive root without an existence check and are deleted once
            // added.
            foreach (string file in systemInformationFiles)
            {
                zipFile.CreateEntryFromFile(file, Path.GetFileName(file), CompressionLevel.Fastest);
                Progress += percentPerFile;
                fileSystemAdapter.DeleteFile(file);
            }
        }
    }
}
