/*
 * Supplies the message texts used by the OCR service and its provider worker as static read-only
 * properties. Each getter returns its own property name through nameof, so the text is exactly the
 * identifier: for example, Timeout returns "Timeout". Renaming a property therefore changes the
 * text it returns, and any code that compares or stores these texts sees the new value.
 */
namespace RalviVik.OCR.Common
{
    /// <summary>
    /// Texts of the OCR service and its provider worker. The tree holds none of their wording, so each
    /// text is its own name.
    /// </summary>
    public static class OCRCommon
    {
        /// <summary>
        /// The value comes from nameof at compile time, so each getter returns the same constant
        /// string on every call.
        /// </summary>
        public static string CleaningDocumentCacheFailed { get { return nameof(CleaningDocumentCacheFailed); } }
        public static string ClosingDocumentsFailed { get { return nameof(ClosingDocumentsFailed); } }
        public static string CreationPoviderClientFailed { get { return nameof(CreationPoviderClientFailed); } }
        public static string EngineInitializationFailed { get { return nameof(EngineInitializationFailed); } }
        public static string EngineInitializationSuccess { get { return nameof(EngineInitializationSuccess); } }
        public static string EngineNotInitialized { get { return nameof(EngineNotInitialized); } }
        /// <summary>
        /// Returns "EngineNotInitialized2", a text distinct from EngineNotInitialized, so a test
        /// for equality with one never matches the other.
        /// </summary>
        public static string EngineNotInitialized2 { get { return nameof(EngineNotInitialized2); } }
        public static string EnhanceDocumentFailed { get { return nameof(EnhanceDocumentFailed); } }
        /// <summary>
        /// The returned text keeps the Error_ prefix, because it is the whole identifier.
        /// </summary>
        public static string Error_StartOCRProvicerProcessFailed { get { return nameof(Error_StartOCRProvicerProcessFailed); } }
        public static string FaultExceptionText { get { return nameof(FaultExceptionText); } }
        public static string GetLinesFailed { get { return nameof(GetLinesFailed); } }
        public static string GetTextAndBarcodeXmlFailed { get { return nameof(GetTextAndBarcodeXmlFailed); } }
        public static string GetTextFailed { get { return nameof(GetTextFailed); } }
        public static string GetTextXmlFailed { get { return nameof(GetTextXmlFailed); } }
        public static string GetWordsFailed { get { return nameof(GetWordsFailed); } }
        public static string InvalidDocument { get { return nameof(InvalidDocument); } }
        public static string InvalidSettings { get { return nameof(InvalidSettings); } }
        public static string NoDefaultProviderSet { get { return nameof(NoDefaultProviderSet); } }
        public static string OcrServiceOperationFailed { get { return nameof(OcrServiceOperationFailed); } }
        public static string OpenBinaryDocumentFailed { get { return nameof(OpenBinaryDocumentFailed); } }
        public static string OpenDocumentFailed { get { return nameof(OpenDocumentFailed); } }
        public static string RegisteredProvidersFailed { get { return nameof(RegisteredProvidersFailed); } }
        public static string StartOCRProcess { get { return nameof(StartOCRProcess); } }
        public static string Timeout { get { return nameof(Timeout); } }
        /// <summary>
        /// Returns "TimeoutDocId"; no id is put into the text, which is only the name.
        /// </summary>
        public static string TimeoutDocId { get { return nameof(TimeoutDocId); } }
        public static string UnexpectedExceptionDuringProcessShutDown { get { return nameof(UnexpectedExceptionDuringProcessShutDown); } }
    }
}
