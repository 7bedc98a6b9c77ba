using System;
using System.Collections.Generic;
using System.IO;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;
using RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository;

namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Implementers of <see cref="IDocumentProducer"/> are capable of scanning images and create searchable PDF files.
    /// </summary>
    public interface IDocumentProducer
    {
        /// <summary>
        /// Call to initialize a new acquisition process.
        /// </summary>
        void InitializeAcquisition();


        /// <summary>
        /// Acquires the given image as a new page.
        /// </summary> 
        /// <param name="image">Mustn't be null.</param> 
        /// <param name="properties">Specifies what compression and encoding shall be used. Mustn't be null.</param>
        void AcquireImage(FileInfo image, byte[] hash, PageProperties properties);


        /// <summary>
        /// Marks the end of a scanning process. It will invoke a task that waits until all image processing tasks have ended.
        /// </summary>
        void FinishAcquisition();


        /// <summary>
        /// Cancels an acquisition and cleans up resources.
        /// </summary>
        void CancelAcquisition();



        /// <summary>
        /// Composes a new document using an instance of <see cref="RalviVik.Desktop.Scanner.PdfProducer.Document"/> located in the heap. 
        /// </summary>
        void CreateDocument(Document<Guid> previewComposition, object state);

        /// <summary>
        /// Only to be used before FinishAcquisition() is called.
        /// </summary>
        void DeletePages(List<Guid> pagesToDelete);

        void KeepPages(List<Guid> pageIDs);

        /// <summary>
        /// Runs in the background; returns at once when no checked-in pages exist.
        /// </summary>
        void CreateMissingOcrResults();

        /// <summary>
        /// Occurs when a processing step on a single page has finished.
        /// </summary>
        event PreviewAvailableEventHandler OnPreviewAvailable;

        /// <summary>
        /// Occurs when the production of a single PDF file failed.
        /// </summary>
        event ErrorOccuredEventHandler OnErrorOccurred;


        /// <summary>
        /// Occurs when the production of a single PDF file has finished.
        /// </summary>
        event FinishedEventHandler OnFinished;
    }
}
