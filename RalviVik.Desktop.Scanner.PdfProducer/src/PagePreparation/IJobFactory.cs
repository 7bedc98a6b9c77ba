/*
 * Builds prioritized tasks for a page: the processing set with a post-execute callback, or a
 * single OCR task, both cancellable.
 */
using System;
using System.Threading;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    internal interface IJobFactory
    {
        PrioritizedTask[] Create(IDocumentPage page, Action<IDocumentPage> postExecute, CancellationToken token);
        PrioritizedTask CreateOcrJob(IDocumentPage page, CancellationToken token);
    }
}
