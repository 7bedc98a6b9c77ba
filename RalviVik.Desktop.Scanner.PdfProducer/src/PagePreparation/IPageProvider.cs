/*
 * Turns scanned images into document pages and raises OnImageProcessingCompleted per page.
 * DocumentProducer sets IsCurrentlyScanning, calls ProcessImage for each image, then
 * GetProcessedPages or CancelProcessing, and finally disposes the provider.
 */
using System;
using System.Collections.Generic;
using RalviVik.Desktop.Scanner.PdfProducer.Common;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    internal interface IPageProvider : IDisposable
    {
        IDocumentPage ProcessImage(HashedFileInfo image, PageProperties properties);

        void CreateMissingOcrResults(IEnumerable<IDocumentPage> pagesWithMissingData);
        void CancelProcessing();

        List<IDocumentPage> GetProcessedPages();


        bool IsCurrentlyScanning { get; set; }

        event ImageProcessingCompletedEventHandler OnImageProcessingCompleted;
    }
}
