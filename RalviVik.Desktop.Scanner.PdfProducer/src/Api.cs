using System;

using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer {
    /// <summary>
    /// Event data for the ImageProcessingCompletedEvent show a page is finalized and 
    /// shall be usable for previewing
    /// </summary>
    internal class ImageProcessingCompletedEventArgs : EventArgs
    {
        public IDocumentPage Result
        {
            get;
            private set;
        }

        public ImageProcessingCompletedEventArgs(IDocumentPage documentPage)
        {
            // The page is passed by reference, so handlers see the same instance that the
            // repository holds.
            Result = documentPage;
        }
    }

    /// <summary>
    /// Eventarguments for compositionfinished event
    /// </summary>
    public class FinishedEventArgs : EventArgs
    {
        /// <summary>
        /// The ID of the finished document
        /// </summary>
        public Guid IdOfFinishedDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// The final and processed composition result.
        /// From it the SecurityCode can be obtained now.
        /// </summary>
        public RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition.CompositionResult CompositionResult
        {
            get;
            private set;
        }

        /// <summary>
        /// The State send be the PdfProducer
        /// e.g. signatureWasCreated, exportWasFinished, barcodeSplit, ...
        /// </summary>
        public object State
        {
            // The type is object, so handlers must check the actual type before use.
            get;
            private set;
        }

        /// <summary>
        /// The one and only Constructor for FinishedEventArgs
        /// </summary>
        /// <param name="id">Id of the finished document</param>
        /// <param name="state">State the pdfProducer is in at that point of execution in the production of the document</param>
        /// <param name="compositionResult">the final composition result</param>
        public FinishedEventArgs(Guid id, object state, RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition.CompositionResult compositionResult)
        {
            // The composition result is not checked and may be null.
            IdOfFinishedDocument = id;
            CompositionResult = compositionResult;
            State = state;
        }
    }

    /// <summary>
    /// Eventarguments for previewavailable event
    /// </summary>
    public class PreviewAvailableEventArgs : EventArgs
    {
        public Page Result { get; private set; }

        public PreviewAvailableEventArgs(Page pagePreview)
        {
            Result = pagePreview;
        }
    }
}
