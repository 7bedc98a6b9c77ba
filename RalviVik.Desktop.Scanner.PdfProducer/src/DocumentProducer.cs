/*
 * Drives the scan-to-PDF workflow: InitializeAcquisition creates a page provider, AcquireImage
 * hands each scanned image to it and stores the returned page in the page repository, and
 * FinishAcquisition or CancelAcquisition release that provider on a background task.
 * CreateDocument later checks out a document's pages, polls until their content is available,
 * rejects documents with faulted pages and composes the PDF. Background results and most failures
 * arrive through OnFinished, OnErrorOccurred and OnPreviewAvailable on thread-pool threads;
 * CreateMissingOcrResults only logs its failures. All producers built with the parameterless
 * constructor share one static scheduler sized to the processor core count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer.Common;
using RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition;
using RalviVik.Desktop.Scanner.PdfProducer.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;
using RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository;

namespace RalviVik.Desktop.Scanner.PdfProducer
{
    /// <summary>
    /// Carries either an exception (first two constructors) or a DocumentFault with optional
    /// faulted pages (third constructor); members a constructor doesn't set keep their defaults, so
    /// Result is null for fault reports and DocumentFault is None for exception reports.
    /// </summary>
    public class ErrorOccuredEventArgs : EventArgs
    {
        public Guid IdOfFailedDocument { get; private set; }
        public Exception Result { get; private set; }
        public DocumentFault DocumentFault { get; private set; }
        public IEnumerable<FaultedPage> FaultedPages { get; private set; }

        /// <summary>
        /// Used for failures not tied to a document, so IdOfFailedDocument is Guid.Empty.
        /// </summary>
        public ErrorOccuredEventArgs(Exception ex)
            : this(ex, Guid.Empty)
        {
        }

        public ErrorOccuredEventArgs(Exception ex, Guid id)
        {
            IdOfFailedDocument = id;
            Result = ex;
        }

        public ErrorOccuredEventArgs(DocumentFault documentFault, IEnumerable<FaultedPage> faultedPages, Guid id)
        {
            DocumentFault = documentFault;
            FaultedPages = faultedPages;
            IdOfFailedDocument = id;
        }

    }

    /// <summary>
    /// Snapshot of a page's ID and its imaging and OCR fault values, reported when CreateDocument
    /// rejects a document.
    /// </summary>
    public class FaultedPage
    {
        public Guid Id { get; private set; }
        public ImagingFault ImagingFault { get; private set; }
        public OcrFault OcrFault { get; private set; }

        public FaultedPage(Guid id, ImagingFault imagingFault, OcrFault ocrFault)
        {
            Id = id;
            ImagingFault = imagingFault;
            OcrFault = ocrFault;
        }

    }


    public class DocumentProducer : IDocumentProducer
    {
        private static ILogger logger;
        /// <summary>
        /// Scheduler handed to every page provider this producer creates; the parameterless
        /// constructor supplies the shared static one.
        /// </summary>
        private readonly PrioritizedLimitedConcurrencyScheduler scheduler;

        private readonly IPageRepository pageRepository;
        private readonly IFileSystemAccessor fileSystemAccessor;
        /// <summary>
        /// Assigned only by InitializeAcquisition, so AcquireImage, FinishAcquisition and
        /// CancelAcquisition need that call to have run first.
        /// </summary>
        private IPageProvider pageProvider;

        /// <summary>
        /// Serializes FinishAcquisition and CancelAcquisition against each other; no other member
        /// takes this lock.
        /// </summary>
        private readonly object lockObject = new object();

        #region Events

        public event PreviewAvailableEventHandler OnPreviewAvailable;
        private void raisePreviewCreatedEvent(PreviewAvailableEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call can't leave a null to invoke; the other two raisers follow the same pattern.
            PreviewAvailableEventHandler temp = OnPreviewAvailable;
            if (temp != null) temp(this, e);
        }


        public event ErrorOccuredEventHandler OnErrorOccurred;
        private void raiseErrorOccuredEvent(ErrorOccuredEventArgs e)
        {
            ErrorOccuredEventHandler temp = OnErrorOccurred;
            if (temp != null) temp(this, e);
        }

        public event FinishedEventHandler OnFinished;
        private void raiseFinishedEvent(FinishedEventArgs e)
        {
            FinishedEventHandler temp = OnFinished;
            if (temp != null) temp(this, e);
        }

        #endregion

        /// <summary>
        /// logger is assigned before GetCoreCount runs because GetCoreCount's fallback path writes
        /// a warning through it.
        /// </summary>
        static DocumentProducer()
        {
            logger = Logger.GetLogger(typeof(DocumentProducer));
            staticScheduler = new PrioritizedLimitedConcurrencyScheduler(
                GetCoreCount()
                );
        }

        /// <summary>
        /// Default wiring: the repository from PageRepository.GetInstance, the shared static
        /// scheduler and a FileSystemAccessor.
        /// </summary>
        public DocumentProducer()
            : this(PageRepository.GetInstance(), staticScheduler, new FileSystemAccessor())
        {

        }

        internal DocumentProducer(IPageRepository pageRepository, PrioritizedLimitedConcurrencyScheduler scheduler,
                                  IFileSystemAccessor fileSystemAccessor)
        {
            this.pageRepository = pageRepository;
            this.scheduler = scheduler;
            this.fileSystemAccessor = fileSystemAccessor;
        }

        /// <summary>
        /// Creates a fresh provider, subscribes to its completion event for previews, and sets
        /// IsCurrentlyScanning from the scheduler's parallelism: false at 4 or more, true below, so
        /// a value of 2 gives true.
        /// </summary>
        public void InitializeAcquisition()
        {
            pageProvider = CreateNewPageProviderInstance(scheduler);
            pageProvider.OnImageProcessingCompleted += pagePreparer_OnImageProcessingCompleted;

            if (scheduler.MaxDegreeOfParallelism >= 4)
            {
                pageProvider.IsCurrentlyScanning = false;
            }
            else
            {
                pageProvider.IsCurrentlyScanning = true;
            }
        }

        /// <param name="image">Must not be null.</param> 
        /// <param name="properties">Must not be null.</param>
        public void AcquireImage(FileInfo image, byte[] hash, PageProperties properties)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            // Pairs the hash with the file; IFileVerifier can check a HashedFileInfo against its
            // stored hash.
            var hashedFile = new HashedFileInfo(image, hash);
            IDocumentPage page = pageProvider.ProcessImage(hashedFile, properties);

            // The page is stored as soon as ProcessImage returns it; CreateDocument polls
            // IsContentAvailable before reading page content, so content need not be ready here.
            pageRepository.Add(page);
        }

        public void FinishAcquisition()
        {
            lock (lockObject)
            {
                // Set synchronously under the lock, before the background task calls
                // GetProcessedPages.
                pageProvider.IsCurrentlyScanning = false;

                // The current provider is passed as task state, so the task keeps working on this
                // instance even if InitializeAcquisition later replaces the field.
                var t = new Task(provider =>
                {
                    IPageProvider p = null;

                    try
                    {
                        p = provider as IPageProvider;
                        // Persist runs only after GetProcessedPages has returned and is skipped if
                        // it throws.
                        p.GetProcessedPages();

                        pageRepository.Persist();
                    }
                    catch (Exception ex)
                    {
                        // These reports carry only the exception; IdOfFailedDocument stays
                        // Guid.Empty.
                        raiseErrorOccuredEvent(
                            new ErrorOccuredEventArgs(ex)
                            );
                    }
                    finally
                    {
                        // Unsubscribing and disposing in finally releases the provider whether or
                        // not the work above succeeded.
                        p.OnImageProcessingCompleted -= pagePreparer_OnImageProcessingCompleted;
                        p.Dispose();
                    }
                }, pageProvider);

                // Runs on the default thread pool, not on the prioritized scheduler used for page
                // work.
                t.Start(TaskScheduler.Default);

            }
        }

        public void CancelAcquisition()
        {
            lock (lockObject)
            {
                // Same pattern as FinishAcquisition, but calls CancelProcessing and does not call
                // Persist.
                var t = new Task(provider =>
                {
                    IPageProvider p = null;
                    try
                    {
                        p = provider as IPageProvider;
                        p.CancelProcessing();
                    }
                    catch (Exception ex)
                    {
                        raiseErrorOccuredEvent(
                            new ErrorOccuredEventArgs(ex)
                            );
                    }
                    finally
                    {
                        p.OnImageProcessingCompleted -= pagePreparer_OnImageProcessingCompleted;
                        p.Dispose();
                    }
                }, pageProvider);

                t.Start(TaskScheduler.Default);
            }

        }

        /// <summary>
        /// Returns without raising any event when the document is null or has no pages; otherwise
        /// builds the PDF on a thread-pool task and reports through OnFinished or OnErrorOccurred.
        /// </summary>
        public void CreateDocument(Document<Guid> sourceDocument, object state)
        {
            if (sourceDocument == null || sourceDocument.Pages.Count() == 0)
            {
                return;
            }

            var task = new Task(() =>
            {
                try
                {
                    var result = BuildPdfDocument(sourceDocument);
                    raiseFinishedEvent(new FinishedEventArgs(sourceDocument.ID, state, result));
                }
                catch (TimeoutException)
                {
                    // Each specific exception maps to its own DocumentFault; these clauses come
                    // before the general catch, which reports PdfCreationFailed.
                    raiseErrorOccuredEvent(new ErrorOccuredEventArgs(DocumentFault.TimeoutOccured, null, sourceDocument.ID));
                }
                catch (HashVerificationFailedException)
                {
                    raiseErrorOccuredEvent(
                        new ErrorOccuredEventArgs(DocumentFault.HasVerificationFailed, null, sourceDocument.ID)
                        );
                }
                catch (CertificateMissingException)
                {
                    raiseErrorOccuredEvent(
                        new ErrorOccuredEventArgs(DocumentFault.CertificateMissing, null, sourceDocument.ID)
                        );
                }
                catch (DocumentContainsFaultedPageException ex)
                {
                    // Only this case passes page details; the other faults carry null
                    // FaultedPages.
                    raiseErrorOccuredEvent(
                        new ErrorOccuredEventArgs(DocumentFault.PageContainsFault, ex.FaultedPages, sourceDocument.ID)
                        );
                }
                catch (Exception)
                {
                    // Also reached if an OnFinished handler throws, since raiseFinishedEvent is
                    // called inside the same try.
                    raiseErrorOccuredEvent(
                        new ErrorOccuredEventArgs(DocumentFault.PdfCreationFailed, null, sourceDocument.ID)
                        );
                }
            });

            task.Start(TaskScheduler.Default);
        }

        /// <summary>
        /// On success the pages stay checked out; any exception checks them back in and is rethrown
        /// for CreateDocument to classify.
        /// </summary>
        private CompositionResult BuildPdfDocument(Document<Guid> sourceDocument)
        {
            IEnumerable<Guid> pages = sourceDocument.Pages;
            try
            {
                pageRepository.CheckOutPages(pages);

                WaitUntilPageProcessingHasFinished(pages);

                List<IDocumentPage> documentPages = pageRepository.Get(pages);

                // Deferred query: Count() runs it, and the exception receives the query itself, so
                // each later enumeration rebuilds the FaultedPage objects from documentPages.
                var faultedPages = documentPages.Where(x => x.HasFault).Select(
                    y => new FaultedPage(y.ID, y.ImagingFault, y.OcrFault)
                    );
                if (faultedPages.Count() > 0)
                {
                    throw new DocumentContainsFaultedPageException(faultedPages);
                }

                // Combines the source document with the loaded pages into the form the composer
                // takes.
                var document = Document<IDocumentPage>.CreateFrom(sourceDocument, documentPages);

                CompositionResult composeDocument = ComposePdfDocument(document);

                return composeDocument;
            }
            catch (Exception)
            {
                pageRepository.CheckInPages(pages);
                throw;
            }
        }

        public void DeletePages(List<Guid> pagesToDelete)
        {
            pageRepository.Remove(pagesToDelete);
        }

        /// <summary>
        /// Checks the pages back in, undoing the checkout that a successful BuildPdfDocument leaves
        /// in place.
        /// </summary>
        public void KeepPages(List<Guid> pageIDs)
        {
            pageRepository.CheckInPages(pageIDs);
        }

        /// <summary>
        /// Polls every 500 ms with no upper bound, keeping the calling thread-pool thread blocked
        /// until the repository reports content for all listed IDs.
        /// </summary>
        private void WaitUntilPageProcessingHasFinished(IEnumerable<Guid> ids)
        {
            while (!pageRepository.IsContentAvailable(ids))
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// A new composer is created for every document.
        /// </summary>
        private CompositionResult ComposePdfDocument(Document<IDocumentPage> document)
        {
            var actualComposer = CreateNewDocumentComposerInstance();
            CompositionResult result = actualComposer.ComposeDocument(document);

            return result;
        }

        /// <summary>
        /// Runs on whatever thread the provider raises the event from; wraps each finished page in
        /// a Page and forwards it as a preview.
        /// </summary>
        private void pagePreparer_OnImageProcessingCompleted(object sender, ImageProcessingCompletedEventArgs e)
        {
            IDocumentPage page = e.Result;

            Page pre = new Page(page);
            var args = new PreviewAvailableEventArgs(pre);
            raisePreviewCreatedEvent(args);
        }

        /// <summary>
        /// Reads the checked-in pages synchronously and returns early when there are none; the work
        /// runs on a thread-pool task with its own provider on the shared scheduler, and failures
        /// are only logged, not raised as events.
        /// </summary>
        public void CreateMissingOcrResults()
        {
            var persistedDocumentPages = pageRepository.GetAllCheckedInPages();
            if (persistedDocumentPages.Count == 0)
            {
                return;
            }

            var t = new Task(() =>
            {
                IPageProvider provider = null;
                try
                {
                    // Constructed directly, so an override of CreateNewPageProviderInstance does
                    // not affect this path.
                    provider = new PageProvider(scheduler);
                    provider.IsCurrentlyScanning = false;

                    provider.CreateMissingOcrResults(persistedDocumentPages);
                }
                catch (Exception ex)
                {
                    logger.Warning("Recreating missing OCR results failed.", ex);
                }
                finally
                {
                    if (provider != null)
                    {
                        provider.Dispose();
                    }
                }
            });

            t.Start(TaskScheduler.Default);
        }

        /// <summary>
        /// Overriding this replaces the composer ComposePdfDocument uses; the default is rooted at
        /// Constants.TempPath.
        /// </summary>
        internal virtual IDocumentComposer CreateNewDocumentComposerInstance()
        {
            return new DocumentComposer(
            new DirectoryInfo(Constants.TempPath)
            );
        }

        /// <summary>
        /// Overriding this replaces the provider InitializeAcquisition creates.
        /// </summary>
        internal virtual IPageProvider CreateNewPageProviderInstance(PrioritizedLimitedConcurrencyScheduler _scheduler)
        {
            logger.Debug(string.Format("Creating new PageProvider with MaxConcurrency of {0}.", _scheduler.MaximumConcurrencyLevel));

            return new PageProvider(_scheduler);
        }

        /// <summary>
        /// Queries WMI Win32_Processor for NumberOfCores, so a 4-core processor yields 4; with
        /// several processor entries the last one read is kept. Any failure logs a warning and
        /// falls back to 1.
        /// </summary>
        private static int GetCoreCount()
        {
            var coreCount = 1U;
            try
            {
                using (var moSearch = new ManagementObjectSearcher("SELECT NumberOfCores FROM Win32_Processor"))
                {
                    foreach (var moResult in moSearch.Get())
                    {
                        coreCount = (uint)moResult["NumberOfCores"];
                        moResult.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Warning("Unable to determine processor core count. Using 1 as fallback.", ex);
                return 1;
            }

            return (int)coreCount;
        }

        /// <summary>
        /// Assigned in the static constructor and shared by every producer built with the
        /// parameterless constructor.
        /// </summary>
        private static PrioritizedLimitedConcurrencyScheduler staticScheduler;
    }
}
