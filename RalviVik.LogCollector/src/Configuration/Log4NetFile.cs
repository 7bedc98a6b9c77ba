/*
 * Pairs one log4net configuration file path with the level settings read from it, serialized as a
 * data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.LogCollector.Configuration
{
    [DataContract(Name = "Log4NetFile", Namespace = "RalviVik.LogCollector.Applications")]
    public class Log4NetFile
    {
        private IList<LogLevel> levelSettings;

        public Log4NetFile(string path, IList<LogLevel> levelSettings)
        {
            Path = path;
            // The level list is stored as given, not copied.
            this.levelSettings = levelSettings;
        }

        [DataMember]
        public IList<LogLevel> LogLevelSettings
        {
            get
            {
                return levelSettings;
            }

            set
            {
                levelSettings = value;
            }
        }

        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Equality and hash rely on Path alone, so two entries for the same file match even when
        /// their level settings differ; Path must not be null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || (GetType() != obj.GetType()))
            {
                return false;
            }

            Log4NetFile config = (Log4NetFile)obj;
            return Path.Equals(config.Path);
        }

        public override int GetHashCode()
        {
            return Path.GetHashCode();
        }
    }
}
