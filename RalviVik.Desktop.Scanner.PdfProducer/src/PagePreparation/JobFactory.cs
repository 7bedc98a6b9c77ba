/*
 * Builds the prioritized tasks for a page. Imaging gets first-level priority 1 and then calls the
 * supplied callback; OCR gets priority 2. The scheduler can therefore hold OCR back while it
 * limits work to priority 1. Both tasks carry the page ID and the shared cancellation token.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;
    using System.Threading;
    using RalviVik.Desktop.Scanner.PdfProducer.PageJobs;

    internal class JobFactory : IJobFactory
    {
        public PrioritizedTask[] Create(IDocumentPage page, Action<IDocumentPage> postExecute, CancellationToken token)
        {
            var imagingTask = new PrioritizedTask(() =>
                {
                    var imagingJob = new ImagingJob(page);
                    imagingJob.Execute();
                    // The callback runs only after imaging has finished and is skipped if
                    // ImagingJob.Execute throws.
                    postExecute(page);
                }, token) { FirstLevelPriority = 1, PageId = page.ID };
            PrioritizedTask ocrTask;
            {
                ocrTask = new PrioritizedTask(() =>
                        {
                            var ocrJob = new OcrJob(page);
                            ocrJob.Execute();
                        }, token)
                {
                    FirstLevelPriority = 2,
                    PageId = page.ID
                };
            }

            var createTaskArray = new PrioritizedTask[] { imagingTask, ocrTask };
            return createTaskArray;
        }

        /// <summary>
        /// Creates only the OCR task, for pages whose OCR result must be produced again.
        /// </summary>
        public PrioritizedTask CreateOcrJob(IDocumentPage page, CancellationToken token)
        {
            var ocrTask = new PrioritizedTask(() =>
            {
                var ocrJob = new OcrJob(page);
                ocrJob.Execute();
            }, token)
            {
                FirstLevelPriority = 2,
                PageId = page.ID
            };
            return ocrTask;
        }
    }
}
