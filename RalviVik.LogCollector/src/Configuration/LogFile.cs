/*
 * Holds one log file path; equality and hash use that path alone with ordinal, case-sensitive
 * comparison, so Contains checks collapse entries only when paths match exactly.
 */
namespace RalviVik.LogCollector.Configuration
{
    public class LogFile
    {
        public LogFile(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || (GetType() != obj.GetType()))
            {
                return false;
            }

            LogFile logFile = (LogFile)obj;
            return Path.Equals(logFile.Path);
        }

        public override int GetHashCode()
        {
            return Path.GetHashCode();
        }
    }
}
