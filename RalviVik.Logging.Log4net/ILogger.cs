namespace RalviVik.Logging.Log4net
{
    using System;
    using RalviVik.Logging.Log4net.OCR;

    /// <summary>
    /// A logger of one type; an OCR message context adds the service id and log type to the entry.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message, Exception ex = null);
        void Info(string message, Exception ex = null);
        void Warning(string message, Exception ex = null);
        void Error(string message, Exception ex = null);
        void Fatal(string message, Exception ex = null);

        void Debug(OCRMessageContext context, string message, Exception ex = null);
        void Info(OCRMessageContext context, string message, Exception ex = null);
        void Warning(OCRMessageContext context, string message, Exception ex = null);
        void Error(OCRMessageContext context, string message, Exception ex = null);
        void Fatal(OCRMessageContext context, string message, Exception ex = null);
    }
}
