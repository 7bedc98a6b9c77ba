namespace RalviVik.Logging.Log4net
{
    using System;

    /// <summary>Static logging for programs that log without a type of their own.</summary>
    public static class Log
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(Log));

        public static void Info(string message)
        {
            logger.Info(message);
        }
    }
}
