/*
 * Carries two file references together: the OCR output and the produced PDF.
 */
using System.IO;

namespace RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition {
    public struct CompositionResult {
        public FileInfo OcrResult { get; set; }
        public FileInfo PdfResult { get; set; }
    }
}
