namespace RalviVik.OCR.Common
{
    /// <summary>
    /// Texts of the OCR service and its provider worker. The texts were not in the tree; each is
    /// the plain statement of its name, with the placeholders its callers fill.
    /// </summary>
    public static class OCRCommon
    {
        public static string CleaningDocumentCacheFailed { get { return "Cleaning the document cache failed."; } }
        public static string ClosingDocumentsFailed { get { return "Closing documents failed."; } }
        public static string CreationPoviderClientFailed { get { return "Creating the provider client failed."; } }
        public static string EngineInitializationFailed { get { return "Initializing the OCR engine of provider process {0} failed."; } }
        public static string EngineInitializationSuccess { get { return "The OCR engine of provider process {0} is initialized."; } }
        public static string EngineNotInitialized { get { return "The OCR engine is not initialized."; } }
        public static string EngineNotInitialized2 { get { return "The OCR engine of provider process {0} is not initialized."; } }
        public static string EnhanceDocumentFailed { get { return "Enhancing the document failed."; } }
        public static string Error_StartOCRProvicerProcessFailed { get { return "Starting the OCR provider process failed: no parent process."; } }
        public static string FaultExceptionText { get { return "Operation: {0}, message: {1}, exception: {2}"; } }
        public static string GetLinesFailed { get { return "Getting the lines failed."; } }
        public static string GetTextAndBarcodeXmlFailed { get { return "Getting the text and barcode XML failed."; } }
        public static string GetTextFailed { get { return "Getting the text failed."; } }
        public static string GetTextXmlFailed { get { return "Getting the text XML failed."; } }
        public static string GetWordsFailed { get { return "Getting the words failed."; } }
        public static string InvalidDocument { get { return "Invalid document."; } }
        public static string InvalidSettings { get { return "Invalid settings for document {0}."; } }
        public static string NoDefaultProviderSet { get { return "No default provider set."; } }
        public static string OcrServiceOperationFailed { get { return "OCR service operation {0} failed."; } }
        public static string OpenBinaryDocumentFailed { get { return "Opening the binary document failed."; } }
        public static string OpenDocumentFailed { get { return "Opening document {0} failed."; } }
        public static string RegisteredProvidersFailed { get { return "Reading the registered providers failed."; } }
        public static string StartOCRProcess { get { return "Start OCR process for provider {0} with index {1}."; } }
        public static string Timeout { get { return "Timeout for {0} in {1}."; } }
        public static string TimeoutDocId { get { return "Timeout for document {0} in {1}."; } }
        public static string UnexpectedExceptionDuringProcessShutDown { get { return "Unexpected exception during shutdown of provider process {0}."; } }
    }
}
