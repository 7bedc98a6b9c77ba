/*
 * Accepts scanned images and wraps each in a DocumentPage with a running count. It queues the
 * page's imaging and OCR tasks on the shared scheduler. Page notifications, put into order by the
 * notifier, are forwarded as OnImageProcessingCompleted. IsCurrentlyScanning switches the
 * scheduler between imaging-only and all work. GetProcessedPages and CreateMissingOcrResults block
 * until every task has finished, and Dispose cancels tasks and waits before releasing the token
 * source.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Desktop.Scanner.PdfProducer.Common;
    using Logging;

    internal class PageProvider : IPageProvider, IDisposable
    {
        private readonly List<PrioritizedTask> tasks = new List<PrioritizedTask>();
        private readonly Dictionary<Guid, IDocumentPage> pages = new Dictionary<Guid, IDocumentPage>();
        private readonly PrioritizedLimitedConcurrencyScheduler scheduler;
        private readonly CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
        private readonly IOrderedNotifier orderedNotifier;
        private readonly IJobFactory jobFactory;
        private readonly IFileSystemAccessor fileSystemAccessor;

        /// <summary>
        /// Counts pages created by ProcessImage and is passed to each new DocumentPage; the first
        /// page gets 0.
        /// </summary>
        private int currentPageCount;

        private object addLock = new object();

        /// <summary>
        /// True limits the scheduler to priority-1 imaging tasks; false raises the limit to 2,
        /// letting queued OCR tasks run.
        /// </summary>
        public bool IsCurrentlyScanning
        {
            get
            {
                return this.scheduler.MaximumPriority == 1;
            }

            set
            {
                this.scheduler.MaximumPriority = value ? 1 : 2;
            }
        }
        
        private bool isDisposed;
        private static ILogger logger = Logger.GetLogger(typeof(PageProvider));
   
        public PageProvider(PrioritizedLimitedConcurrencyScheduler scheduler)
            : this(scheduler, new OrderedNotifier(), new JobFactory(), new FileSystemAccessor())
        {
        }

        public PageProvider(PrioritizedLimitedConcurrencyScheduler scheduler, IOrderedNotifier orderedNotifier, IJobFactory jobFactory, IFileSystemAccessor fileSystemAccessor)
        {
            this.scheduler = scheduler;

            this.orderedNotifier = orderedNotifier;
            this.orderedNotifier.OnImageAvailable += this.orderedNotifier_OnImageAvailable;

            this.jobFactory = jobFactory;

            this.fileSystemAccessor = fileSystemAccessor;
        }

        /// <summary>
        /// Raised in page order whenever a new image is available,
        /// until the last image finished processing - no progress updates!
        /// </summary>
        public event ImageProcessingCompletedEventHandler OnImageProcessingCompleted;

        private void RaiseImageProcessingCompleteEvent(ImageProcessingCompletedEventArgs e)
        {
            var handler = this.OnImageProcessingCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Creates the document page for the image and starts its imaging and OCR jobs.
        /// OnImageProcessingCompleted gets called whenever a new image is available.
        /// </summary>
        public IDocumentPage ProcessImage(HashedFileInfo image, PageProperties properties)
        {
            this.ThrowIfAlreadyDisposed();
            lock (this.addLock)
            {
                var documentPage = new DocumentPage(image, properties, this.currentPageCount);
                documentPage.TotalOrdinal = properties.TotalOrdinal;
                this.pages.Add(documentPage.ID, documentPage);
                
                // Passing AddItem as the post-imaging callback queues each page for ordered
                // notification once its imaging is done.
                var taskArray = this.jobFactory.Create(documentPage, this.orderedNotifier.AddItem, this.cancelTokenSource.Token);
                
                this.tasks.AddRange(taskArray);
                ExtensionMethods.Start(taskArray, this.scheduler);

                // The counter is incremented only after the tasks are created, under the same
                // lock, so concurrent calls get distinct counts.
                this.currentPageCount++;
                return documentPage;
            }
        }

        /// <summary>
        /// Pages whose source image is gone are logged and skipped. Pages whose OCR XML is null or
        /// missing on disk get a new OCR task, unless the scheduler still has a task queued for
        /// that page ID.
        /// </summary>
        public void CreateMissingOcrResults(IEnumerable<IDocumentPage> pagesWithMissingData)
        {
            this.ThrowIfAlreadyDisposed();

            // check that the source image is on disk
            // and create the ocr result if it is no longer on disk
            foreach (var page in pagesWithMissingData)
            {
                if (!this.fileSystemAccessor.ExistsFile(page.SourceImage.File))
                {
                    logger.Error(string.Format("Source image '{0}' is missing. Page can not be completed", page.SourceImage.File.FullName));
                    continue;
                }

                if (page.OcrResultXml == null || !this.fileSystemAccessor.ExistsFile(page.OcrResultXml))
                {
                    // check that ocr job is not started
                    if (!this.scheduler.IsQueued(page.ID))
                    {
                        PrioritizedTask ocrTask;
                        ocrTask = this.jobFactory.CreateOcrJob(page, this.cancelTokenSource.Token);

                        this.tasks.Add(ocrTask);
                        ocrTask.Start(this.scheduler);
                    }
                }
            }

            // Waits on every task created so far, not just the new ones; a failed or canceled task
            // makes this throw AggregateException.
            Task.WaitAll(this.tasks.ToArray());
        }

        public void CancelProcessing()
        {
            this.ThrowIfAlreadyDisposed();
            // Queued tasks that have not started end up canceled; the job lambdas never read the
            // token, so running jobs carry on.
            this.cancelTokenSource.Cancel();
        }

        public List<IDocumentPage> GetProcessedPages()
        {
            this.ThrowIfAlreadyDisposed();
            
            // Blocks until all jobs have ended so the returned pages carry their results; the list
            // follows dictionary order, not necessarily page order.
            Task.WaitAll(this.tasks.ToArray());

            return this.pages.Values.ToList();
        }
        
        private void orderedNotifier_OnImageAvailable(object sender, OnImageAvailableEventArgs e)
        {
            var args = new ImageProcessingCompletedEventArgs(e.Result);
            this.RaiseImageProcessingCompleteEvent(args);
        }

        #region IDisposable 
        
        public void Dispose()
        {
            if (!this.isDisposed)
            {
                // Cancelling before isDisposed is set matters, since CancelProcessing throws once
                // the object is disposed.
                this.CancelProcessing();
                this.isDisposed = true;
                this.OnImageProcessingCompleted = null;

                try
                {
                    Task.WaitAll(this.tasks.ToArray());
                }
                catch (AggregateException ex)
                {
                    // Cancellation exceptions are expected after Cancel and are swallowed; any
                    // other task failure is rethrown as a new AggregateException.
                    ex.Handle(e => e is OperationCanceledException);
                }

                if (this.cancelTokenSource != null)
                {
                    this.cancelTokenSource.Dispose();
                }
            }
        }

        /// <summary>
        /// Chech to see if instance is already disposed. Throw exception if already disposed.
        /// </summary>
        private void ThrowIfAlreadyDisposed()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException("PageProvider", "Object is already disposed!");
            }
        }
        #endregion
    }
}
