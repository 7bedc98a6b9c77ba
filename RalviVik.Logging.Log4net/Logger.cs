/*
 * Creates log4net loggers per type and writes entries, optionally prefixed with an OCR context.
 * The first Logger constructed configures log4net once for the whole process, and every later
 * logger shares that setup. Each level method passes into Write, which drops entries below the
 * logger's effective level before doing any work.
 */
namespace RalviVik.Logging.Log4net
{
    using System;
    using System.Configuration;
    using log4net;
    using log4net.Core;
    using RalviVik.Logging.Log4net.OCR;

    /// <summary>
    /// Writes through log4net. The log4net section of the application configuration is used when
    /// present; otherwise entries of level Info and above go to the console.
    /// </summary>
    public class Logger : ILogger
    {
        private static readonly object configureLock = new object();
        private static bool configured;
        private readonly ILog log;

        /// <summary>
        /// Private: instances come only from GetLogger, which builds a new Logger on each call, and
        /// Configure runs before the first entry can be written.
        /// </summary>
        private Logger(Type type)
        {
            Configure();
            this.log = LogManager.GetLogger(type);
        }

        public static ILogger GetLogger(Type type)
        {
            return new Logger(type);
        }

        /// <summary>Logs a debug entry with context through the logger of the Logger type.</summary>
        public static void Debug(OCRMessageContext context, string message, Exception ex)
        {
            GetLogger(typeof(Logger)).Debug(context, message, ex);
        }

        /// <summary>
        /// The flag is set under the lock before log4net is touched, so only the first call does
        /// any work and every later call returns at once.
        /// </summary>
        private static void Configure()
        {
            lock (configureLock)
            {
                if (configured)
                {
                    return;
                }
                configured = true;
                if (ConfigurationManager.GetSection("log4net") != null)
                {
                    log4net.Config.XmlConfigurator.Configure();
                }
                else
                {
                    // BasicConfigurator attaches a console appender to the root logger, and
                    // setting the root level to Info then keeps Debug entries off the console.
                    log4net.Config.BasicConfigurator.Configure();
                    ((log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository()).Root.Level = Level.Info;
                }
            }
        }

        /// <summary>
        /// Both Debug overloads are explicit interface implementations, so they are reachable only
        /// through an ILogger reference, which is what GetLogger returns.
        /// </summary>
        void ILogger.Debug(string message, Exception ex) { this.Write(Level.Debug, null, message, ex); }
        public void Info(string message, Exception ex = null) { this.Write(Level.Info, null, message, ex); }
        public void Warning(string message, Exception ex = null) { this.Write(Level.Warn, null, message, ex); }
        public void Error(string message, Exception ex = null) { this.Write(Level.Error, null, message, ex); }
        public void Fatal(string message, Exception ex = null) { this.Write(Level.Fatal, null, message, ex); }

        void ILogger.Debug(OCRMessageContext context, string message, Exception ex) { this.Write(Level.Debug, context, message, ex); }
        public void Info(OCRMessageContext context, string message, Exception ex = null) { this.Write(Level.Info, context, message, ex); }
        public void Warning(OCRMessageContext context, string message, Exception ex = null) { this.Write(Level.Warn, context, message, ex); }
        public void Error(OCRMessageContext context, string message, Exception ex = null) { this.Write(Level.Error, context, message, ex); }
        public void Fatal(OCRMessageContext context, string message, Exception ex = null) { this.Write(Level.Fatal, context, message, ex); }

        private void Write(Level level, OCRMessageContext context, string message, Exception ex)
        {
            // Checking the level first skips the thread properties and the string formatting for
            // entries that would be dropped.
            if (!this.log.Logger.IsEnabledFor(level))
            {
                return;
            }
            if (context != null)
            {
                // These thread properties stay on the calling thread after this call, so layouts
                // that print them see the last context set on that thread.
                ThreadContext.Properties["serviceID"] = context.serviceID;
                ThreadContext.Properties["logType"] = context.logType;
                // For logType "OCR", serviceID "-1" and message "Started", the entry text is "[OCR
                // -1] Started".
                message = string.Format("[{0} {1}] {2}", context.logType, context.serviceID, message);
            }
            // Passing typeof(Logger) as the boundary type lets log4net report the caller's
            // location from the stack frames above this class, not Write.
            this.log.Logger.Log(typeof(Logger), level, message, ex);
        }
    }
}
