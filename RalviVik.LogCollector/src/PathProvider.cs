/*
 * Finds the log4net configuration files of an installed application and the log files they point
 * to, including numbered backups. RetrieveLogForNetFilePaths searches the installation folder and
 * reads each configuration's level settings; RetrieveLogFilePaths takes those configurations, asks
 * the XML parser for log paths, expands them through Mapping and adds backups found on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using RalviVik.LogCollector.Common;
using RalviVik.LogCollector.Configuration;

namespace RalviVik.LogCollector
{
    internal class PathProvider : IPathProvider
    {
        private readonly IFileSystemAdapter fileSystemAdapter;
        private readonly IXmlParser xmlParser;

        public PathProvider(IFileSystemAdapter fileSystemAdapter, IXmlParser xmlParser)
        {
            this.fileSystemAdapter = fileSystemAdapter;
            this.xmlParser = xmlParser;
        }

        /// <summary>
        /// Each parsed path is mapped once for every EnvironmentVariableTarget value (Process,
        /// User, Machine) relative to the configuration's folder, and every non-empty result is
        /// added with its backups, so one file can appear up to three times.
        /// </summary>
        public IEnumerable<LogFile> RetrieveLogFilePaths(IEnumerable<Log4NetFile> logForNetFiles)
        {
            List<LogFile> logFilesPaths = new List<LogFile>();
            IEnumerable<string> paths;
            string path;
            foreach (Log4NetFile config in logForNetFiles)
            {
                paths = xmlParser.ParseLogPathsFromConfig(config.Path);
                foreach (string logFilePath in paths)
                {
                    foreach (var variable in Enum.GetValues(typeof(EnvironmentVariableTarget)).Cast<EnvironmentVariableTarget>())
                    {
                        path = Mapping.Instance.MapPath(logFilePath, variable, Path.GetDirectoryName(config.Path));
                        if (!string.IsNullOrEmpty(path))
                        {
                            logFilesPaths.Add(new LogFile(path));
                            logFilesPaths.AddRange(RetrieveLogFileBackups(path));
                        }
                    }
                }
            }

            return logFilesPaths;
        }

        public IEnumerable<Log4NetFile> RetrieveLogForNetFilePaths(string installationPath, string executable, bool isServerApplication)
        {
            IEnumerable<string> configFiles;
            IList<Log4NetFile> log4NetConfigFilePaths = new List<Log4NetFile>();
            // A null or empty installation path yields an empty list without touching the file
            // system.
            if (string.IsNullOrEmpty(installationPath))
            {
                return log4NetConfigFilePaths;
            }

            // Variables in the installation path are expanded with the Process target only.
            installationPath = Mapping.Instance.MapPath(installationPath, EnvironmentVariableTarget.Process, "");

            if (isServerApplication)
            {
                configFiles = fileSystemAdapter.GetFiles(installationPath, "web.config");
            }
            else
            {
                // The pattern starts with the executable's name without extension: Tool.exe gives
                // Tool*.exe.config, which also matches names such as Tool2.exe.config.
                configFiles = fileSystemAdapter.GetFiles(installationPath, Path.GetFileNameWithoutExtension(executable) + "*.exe.config");
            }

            foreach (string file in configFiles)
            {
                // Empty entries are skipped; level settings are read from each file once, here.
                if (!string.IsNullOrEmpty(file))
                {
                    log4NetConfigFilePaths.Add(new Log4NetFile(file, xmlParser.GetLogLevels(file)));
                }
            }

            return log4NetConfigFilePaths;
        }

        /// <summary>
        /// Builds the search pattern from name and extension, so app.log is looked for as app.log.*
        /// in its own folder.
        /// </summary>
        private List<LogFile> RetrieveLogFileBackups(string path)
        {
            List<LogFile> logFilesPaths = new List<LogFile>();
            string directory = Path.GetDirectoryName(path);
            string fileName = Path.GetFileNameWithoutExtension(path);
            string fileExt = Path.GetExtension(path);
            // Keeps only names with a numeric counter after the extension, e.g. "app.log.3"; "app.log"
            // itself may match the pattern but is filtered out here because no counter follows it,
            // and other logs such as "app2.log" are not matched.
            foreach (string backupFile in fileSystemAdapter.GetFiles(directory, fileName + fileExt + ".*").Where(file => Regex.IsMatch(Path.GetFileName(file), "^" + Regex.Escape(fileName + fileExt) + @"\.\d+$", RegexOptions.IgnoreCase)))
            {
                logFilesPaths.Add(new LogFile(backupFile));
            }

            return logFilesPaths;
        }
    }
}
