/*
 * Describes one application whose logs are collected: its name, executable, install path, whether
 * it is a server application, and the log4net configuration files and log files found for it. It
 * is serialized as a data contract, but LogFiles carries no DataMember and is not written. Two
 * instances are equal when Name and Executable match.
 */
using RalviVik.LogCollector.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.LogCollector.Configuration
{
    [DataContract(Name = "Application", Namespace = "RalviVik.LogCollector.Applications")]
    public class Application
    {
        private List<Log4NetFile> log4NetConfigFiles;
        private List<LogFile> logFiles;
        private string path;

        /// <summary>
        /// Path is assigned through its setter, so even the default empty path passes through the
        /// mapping.
        /// </summary>
        public Application(string name, string path = "", string executable = "", bool isServerApplication = false)
        {
            Name = name;
            Path = path;
            Executable = executable;
            IsServerApplication = isServerApplication;
        }

        public IList<LogFile> LogFiles
        {
            get
            {
                // The constructor leaves both lists unset, so each getter creates its list on
                // first access.
                if (logFiles == null)
                {
                    logFiles = new List<LogFile>();
                }

                return logFiles;
            }
        }

        [DataMember]
        public string Executable { get; set; }

        [DataMember]
        public bool IsServerApplication { get; set; }

        [DataMember]
        public IList<Log4NetFile> Log4NetConfigFiles
        {
            get
            {
                if (log4NetConfigFiles == null)
                {
                    log4NetConfigFiles = new List<Log4NetFile>();
                }

                return log4NetConfigFiles;
            }
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Path
        {
            get
            {
                return path;
            }

            set
            {
                // Null becomes an empty string before mapping, and the stored value is always the
                // mapped form.
                path = Mapping.Instance.MapPath(value ?? string.Empty);
            }
        }

        /// <summary>
        /// Duplicates are judged by Log4NetFile.Equals, by path only, so a second entry with the
        /// same path but other level settings is ignored.
        /// </summary>
        public void AddLog4NetFile(Log4NetFile file)
        {
            if (!Log4NetConfigFiles.Contains(file))
            {
                Log4NetConfigFiles.Add(file);
            }
        }

        public void AddLogFile(LogFile file)
        {
            if (!LogFiles.Contains(file))
            {
                LogFiles.Add(file);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj.GetType() != GetType()))
            {
                return false;
            }

            var app = (Application)obj;
            // Name and Executable use ordinal, case-sensitive equality; Path and the file lists
            // take no part.
            return app.Name.Equals(Name) && app.Executable.Equals(Executable);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() + Executable.GetHashCode();
        }
    }
}
