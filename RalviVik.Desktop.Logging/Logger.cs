/*
 * Writes log entries through a log4net logger named after the type passed to GetLogger. Each level
 * method calls Write. Write returns early when the level is disabled. Otherwise it takes a
 * trailing exception off the arguments and formats the message with whatever arguments remain.
 * Warning and Warn both log at the Warn level.
 */
namespace RalviVik.Desktop.Logging
{
    using System;
    using System.Linq;
    using log4net;
    using log4net.Core;

    /// <summary>
    /// Writes through log4net; a trailing exception argument is logged as the exception of the entry.
    /// </summary>
    public class Logger : ILogger
    {
        private readonly ILog log;

        private Logger(Type type)
        {
            this.log = LogManager.GetLogger(type);
        }

        public static ILogger GetLogger(Type type)
        {
            return new Logger(type);
        }

        public void Debug(string message, params object[] args) { this.Write(Level.Debug, message, args); }
        public void Verbose(string message, params object[] args) { this.Write(Level.Verbose, message, args); }
        public void Info(string message, params object[] args) { this.Write(Level.Info, message, args); }
        public void Warning(string message, params object[] args) { this.Write(Level.Warn, message, args); }
        public void Warn(string message, params object[] args) { this.Write(Level.Warn, message, args); }
        public void Error(string message, params object[] args) { this.Write(Level.Error, message, args); }
        public void Fatal(string message, params object[] args) { this.Write(Level.Fatal, message, args); }

        private void Write(Level level, string message, object[] args)
        {
            // Returning before any formatting means disabled levels cost only this check.
            if (!this.log.Logger.IsEnabledFor(level))
            {
                return;
            }

            // A null args array is treated as no arguments.
            args = args ?? new object[0];
            Exception exception = args.LastOrDefault() as Exception;
            if (exception != null)
            {
                // Error("Acquisition failed.", ex) leaves no arguments, so the message is logged
                // as is, with ex attached.
                args = args.Take(args.Length - 1).ToArray();
            }

            // Without arguments the message is not formatted, so its braces are logged literally.
            string text = args.Length > 0 ? string.Format(message, args) : message;
            // Passing typeof(Logger) as the boundary type makes log4net report the caller's
            // location rather than this class.
            this.log.Logger.Log(typeof(Logger), level, text, exception);
        }
    }
}
