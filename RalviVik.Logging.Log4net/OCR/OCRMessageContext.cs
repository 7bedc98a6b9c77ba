namespace RalviVik.Logging.Log4net.OCR
{
    /// <summary>Context of an OCR log entry: which service (process id, -1 for the service) and what kind of log.</summary>
    public class OCRMessageContext
    {
        public string serviceID;
        public string logType;
    }
}
