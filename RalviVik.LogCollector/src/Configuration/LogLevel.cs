/*
 * Records one log level setting from a configuration: its type, its level and an optional name,
 * serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace RalviVik.LogCollector.Configuration
{
    [DataContract(Name = "LogLevel", Namespace = "RalviVik.LogCollector.Applications")]
    public class LogLevel
    {
        public LogLevel(string type, string level)
            : this(type, level, string.Empty)
        {
        }

        public LogLevel(string type, string level, string name)
        {
            LevelType = type;
            Level = level;
            // A null name becomes empty so Equals and GetHashCode can call methods on Name; type
            // and level get no such guard.
            Name = name ?? string.Empty;
        }

        [DataMember]
        public string LevelType { get; set; }

        [DataMember]
        public string Level { get; set; }

        [DataMember]
        public string Name { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || (obj.GetType() != GetType()))
            {
                return false;
            }

            LogLevel logLevel = (LogLevel)obj;
            // All three strings must match exactly for equality, and the hash sums their three
            // hashes to agree with that.
            return logLevel.Name.Equals(Name) && logLevel.LevelType.Equals(LevelType) && logLevel.Level.Equals(Level);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() + LevelType.GetHashCode() + Level.GetHashCode();
        }
    }
}
