namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Document-level outcome reported in ErrorOccuredEventArgs.
    /// </summary>
    public enum DocumentFault
    {
        /// <summary>
        /// No fault occurred
        /// </summary>
        None = 0,

        /// <summary>
        /// A fault occurred that wasn't particularly classified
        /// </summary>
        UnknownFault = 1,

        /// <summary>
        /// Pdf file creation failed
        /// </summary>
        PdfCreationFailed = 2,

        /// <summary>
        /// The file verification process failed
        /// </summary>
        HasVerificationFailed = 3,

        /// <summary>
        /// No certificate present
        /// </summary>
        CertificateMissing = 4,

        /// <summary>
        /// One or more Pages of the document contain errors
        /// </summary>
        PageContainsFault = 5,

        /// <summary>
        /// Timeout occurred while processing the document
        /// </summary>
        TimeoutOccured = 6
    }
}
