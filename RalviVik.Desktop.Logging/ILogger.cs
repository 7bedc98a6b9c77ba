namespace RalviVik.Desktop.Logging
{
    /// <summary>
    /// The desktop applications' logger. Each method takes a message, optionally a format with its
    /// arguments, and optionally an exception as the last argument.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message, params object[] args);
        void Verbose(string message, params object[] args);
        void Info(string message, params object[] args);
        void Warning(string message, params object[] args);
        void Warn(string message, params object[] args);
        void Error(string message, params object[] args);
        void Fatal(string message, params object[] args);
    }
}
