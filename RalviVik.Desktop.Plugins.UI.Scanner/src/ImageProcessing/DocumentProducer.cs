/*
 * Turns scanned pages into a composed document by running per-page processing jobs whose files
 * live in one subdirectory per page under a working directory. Jobs started by ProcessImage or
 * RotateImage are kept in an in-memory repository until another call takes them back out, cancels
 * them or finds them on disk. Their thumbnails are raised in relative-ordinal order through a
 * buffer and a pointer guarded by a lock. CreateDocument waits for recognition, re-runs
 * recognition for pages whose OCR/BCR results do not match the collection, composes the document
 * and then deletes the pages' temporary directories.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RalviVik.Desktop.Logging;
using RalviVik.Isolation;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    internal class DocumentProducer : IDocumentProducer
    {
        #region Properties

        /// <summary>
        /// Supplies default, rotation, recognition and disk-loaded jobs, all rooted in the working
        /// directory.
        /// </summary>
        private readonly IProcessingJobFactory jobFactory;
        private readonly IDocumentComposer documentComposer;
        private readonly IFilesystemFacade filesystemFacade;
        /// <summary>
        /// Jobs by id, from when they are started until they are fetched, cancelled or removed;
        /// DeleteTemporaryFiles leaves the folders of ids still present here untouched.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ProcessingJob> repository = new ConcurrentDictionary<Guid, ProcessingJob>();
        /// <summary>
        /// Serialises the thumbnail handler so that buffering and the pointer walk are not
        /// interleaved between jobs.
        /// </summary>
        private readonly object thumbnailLock = new object();
        /// <summary>
        /// Non-replacement thumbnails that arrived ahead of their turn, keyed by relative ordinal;
        /// a second thumbnail with an ordinal already present is dropped by TryAdd.
        /// </summary>
        private readonly ConcurrentDictionary<int, Thumbnail> availableThumbnails = new ConcurrentDictionary<int, Thumbnail>();
        /// <summary>
        /// Relative ordinal of the next thumbnail to raise; it starts at 0 and only grows until
        /// Reset.
        /// </summary>
        private int thumbnailPointer;
        private readonly DirectoryInfo workingDirectory;

        #endregion

        #region Events
        /// <summary>
        /// The empty delegate lets the event be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler<Thumbnail> ThumbnailAvailable = delegate { };

        #endregion

        #region Constructor
        public DocumentProducer(DirectoryInfo workingDirectory) :
            this(new ProcessingJobFactory(), new DocumentComposer(), new FilesystemFacade(), workingDirectory)
        { }
        public DocumentProducer(IProcessingJobFactory jobFactory, IDocumentComposer documentComposer, IFilesystemFacade filesystemFacade, DirectoryInfo workingDirectory)
        {
            this.jobFactory = jobFactory;
            this.documentComposer = documentComposer;
            this.filesystemFacade = filesystemFacade;
            this.workingDirectory = workingDirectory;

            // The directory is created up front because every job and every path built later is
            // rooted in it.
            if (!this.filesystemFacade.ExistsDirectory(this.workingDirectory))
            {
                this.filesystemFacade.CreateDirectory(this.workingDirectory);
            }
        }
        #endregion


        /// <summary>
        /// Starts thumbnail ordering over at ordinal 0, for example before a new scan batch.
        /// </summary>
        public void Reset()
        {
            availableThumbnails.Clear();
            thumbnailPointer = 0;
        }

        #region IDocumentProducer implementation
        public async Task ProcessImage(PageProperties properties, ProcessingSettings settings)
        {
            // The job goes into the repository and is subscribed before it starts, so a thumbnail
            // raised early is not missed.
            ProcessingJob job = jobFactory.CreateDefaultJob(properties, settings, workingDirectory.FullName);
            repository.TryAdd(job.Id, job);

            job.ThumbnailAvailable += processingJob_ThumbnailAvailable;
            job.StartProcessing();
            // The returned task completes only after the job's recognition step has finished.
            await job.RecognitionStep;
        }

        public async Task RotateImage(Guid pageId, RotateFlipType rotation)
        {
            // Fetching removes the old job from the repository, so it is no longer reachable by
            // CancelProcessing.
            ProcessingJob jobOld = GetProcessingJobFromCacheOrFilesystem(pageId);
            if (jobOld.RecognitionStep != null)
            {
                // The old job must finish recognising before the rotation job reuses its
                // properties and settings.
                await jobOld.RecognitionStep;
            }

            ProcessingJob job = jobFactory.CreateRotationJob(jobOld.Properties, jobOld.Settings, rotation, workingDirectory.FullName);
            repository.TryAdd(job.Id, job);

            job.ThumbnailAvailable += processingJob_ThumbnailAvailable;
            job.StartProcessing();
            await job.RecognitionStep;
        }

        public async Task<BitmapImage> CreatePreview(Guid pageId)
        {
            ProcessingJob job = GetProcessingJobFromCacheOrFilesystem(pageId);
            // Waits for imaging because the preview file is only written by that step.
            if (job.ImagingStep != null)
            {
                await job.ImagingStep;
            }

            if (!filesystemFacade.ExistsFile(job.PreviewImageFile))
            {
                throw new FileNotFoundException("Preview image could not be found.");
            }

            BitmapImage image = new BitmapImage();

            using (Stream stream = filesystemFacade.CreateStream(job.PreviewImageFile.FullName, FileMode.Open, FileAccess.Read))
            {
                image.BeginInit();
                image.StreamSource = stream;
                // OnLoad decodes the whole image during EndInit, so the stream can be closed right
                // after and the file is not held open.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                image.StreamSource.Close();
                image.StreamSource.Dispose();
                // Freezing makes the image read-only and usable from threads other than the one
                // that created it.
                image.Freeze();
            }

            return image;
        }
        private void processingJob_ThumbnailAvailable(object sender, EventArgs args)
        {
            ProcessingJob processingJob = sender as ProcessingJob;
            if (processingJob != null)
            {
                lock (thumbnailLock)
                {
                    PageProperties properties = processingJob.Properties;
                    var thumb = new Thumbnail(properties.Id, processingJob.ThumbnailImageFile, properties.IsSecure, properties.IsFront, properties.AbsolutOrdinal, properties.RelativeOrdinal);
                    // Replacement thumbnails skip the ordering buffer and are raised at once.
                    if (properties.IsReplacement)
                    {
                        thumb.IsReplacement = true;
                        ThumbnailAvailable(this, thumb);
                    }
                    else
                    {
                        this.availableThumbnails.TryAdd(properties.RelativeOrdinal, thumb);
                        NotifyAboutThumbnailsInOrder();
                    }
                }
            }
        }

        /// <summary>
        /// Raises buffered thumbnails while the pointer finds a match, so a gap halts emission.
        /// Example: ordinals 1 and 2 arrive first and wait; when 0 arrives, 0, 1 and 2 are raised
        /// and the pointer becomes 3.
        /// </summary>
        private void NotifyAboutThumbnailsInOrder()
        {
            bool canNotifySomeThumbnails = false;

            do
            {
                Thumbnail thumbnail;
                canNotifySomeThumbnails = availableThumbnails.TryGetValue(thumbnailPointer, out thumbnail);
                if (canNotifySomeThumbnails)
                {
                    ThumbnailAvailable(this, thumbnail);
                    thumbnailPointer++;
                }
            }
            while (canNotifySomeThumbnails);
        }
        public Task CancelProcessing(IEnumerable<Guid> pageIds)
        {
            List<Task> cancelProcessingTasks = new List<Task>();
            // The ids are copied first so the input is enumerated only once; all cancellations
            // then run concurrently.
            foreach (Guid pageId in pageIds.ToArray())
            {
                cancelProcessingTasks.Add(CancelProcessing(pageId));
            }
            return Task.WhenAll(cancelProcessingTasks);
        }
        
        /// <summary>
        /// Does nothing for ids not in the repository. A TaskCanceledException is the expected
        /// outcome and is ignored, other failures are only logged, and the job is removed from the
        /// repository in every case.
        /// </summary>
        public async Task CancelProcessing(Guid pageId)
        {
            ProcessingJob processingJob;
            if (repository.TryGetValue(pageId, out processingJob))
            {
                try
                {
                    processingJob.CancelProcessing();
                    await processingJob.RecognitionStep;
                }
                catch (TaskCanceledException) { }
                catch (Exception ex)
                {
                    logger.Debug("Cancel processing for page with id '{0}' failed.", pageId, ex);
                }
                finally
                {
                    repository.TryRemove(pageId, out processingJob);
                }
            }
        }

        /// <summary>
        /// Returns null when any page task was cancelled; any other error is logged and rethrown.
        /// Temporary files are deleted only after composition succeeds.
        /// </summary>
        public async Task<Document> CreateDocument(PageCollection pageCollection)
        {
            try
            {
                List<ProcessingJob> processingJobs = GetProcessingJobsFromCacheOrFilesystem(pageCollection.PageIds);
                // Jobs loaded from disk may have no recognition step, so only existing steps are
                // awaited.
                await Task.WhenAll(processingJobs.Where(x => x.RecognitionStep != null).Select(x => x.RecognitionStep).ToArray());

                List<ProcessingJob> newRecognitionJobs = RecognizeMissingContent(pageCollection, processingJobs);
                await Task.WhenAll(newRecognitionJobs.Select(x => x.RecognitionStep).ToArray());

                Document document = await CreateDocument(pageCollection, processingJobs, newRecognitionJobs);

                await DeleteTemporaryFiles(pageCollection.PageIds);

                return document;
            }
            catch (TaskCanceledException)
            {
                logger.Debug("Document creation has been canceled by one of the page tasks.");
            }
            catch (Exception ex)
            {
                logger.Error("Unkown error occurred while creating a document.", ex);
                throw;
            }

            return null;
        }

        private List<ProcessingJob> GetProcessingJobsFromCacheOrFilesystem(IEnumerable<Guid> pageIds)
        {
            List<ProcessingJob> jobs = new List<ProcessingJob>();
            foreach (Guid pageId in pageIds)
            {
                jobs.Add(GetProcessingJobFromCacheOrFilesystem(pageId));
            }
            return jobs;
        }

        /// <summary>
        /// Takes the job out of the repository if present, otherwise rebuilds it from files on
        /// disk; either way the page is no longer listed as in progress.
        /// </summary>
        private ProcessingJob GetProcessingJobFromCacheOrFilesystem(Guid pageId)
        {
            ProcessingJob job;
            if (repository.TryRemove(pageId, out job))
            {
                return job;
            }
            return jobFactory.LoadJobFromFilesystem(pageId, workingDirectory.FullName);
        }

        private ProcessingJob GetProcessingJobFromCacheOnly(Guid pageId)
        {
            ProcessingJob job;
            if (repository.TryRemove(pageId, out job))
            {
                return job;
            }
            return null;
        }

        /// <summary>
        /// Collects pages that lack BCR or OCR wanted by the collection, plus pages that had either
        /// enabled but have no content file, and starts one recognition job per distinct page.
        /// Example: the collection wants OCR only and a page was scanned without OCR, so it is
        /// re-run with OCR on and BCR off. These jobs are neither stored in the repository nor
        /// subscribed for thumbnails.
        /// </summary>
        private List<ProcessingJob> RecognizeMissingContent(PageCollection pageCollection, List<ProcessingJob> processingJobs)
        {
            List<ProcessingJob> missingContent = new List<ProcessingJob>();

            if (pageCollection.IsBcrEnabled)
            {
                missingContent.AddRange(processingJobs.Where(p => !p.Settings.IsBcrEnabled));
            }
            if (pageCollection.IsOcrEnabled)
            {
                missingContent.AddRange(processingJobs.Where(p => !p.Settings.IsOcrEnabled));
            }

            missingContent.AddRange(
                processingJobs
                    .Where(p => p.Settings.IsOcrEnabled || p.Settings.IsBcrEnabled)
                    .Where(p => !p.DocumentContentFile.Exists));

            List<ProcessingJob> newRecognitionJobs = new List<ProcessingJob>();

            if (missingContent.Count >= 0)
            {
                foreach (ProcessingJob job in missingContent.Distinct(new ProcessingJobComparer()))
                {
                    // The page settings are overwritten with the collection's flags before the
                    // recognition job is built from them.
                    job.Settings.IsOcrEnabled = pageCollection.IsOcrEnabled;
                    job.Settings.IsBcrEnabled = pageCollection.IsBcrEnabled;
                    ProcessingJob recognitionJob = jobFactory.CreateRecognitionJob(job.Properties, job.Settings, workingDirectory.FullName);
                    newRecognitionJobs.Add(recognitionJob);
                    recognitionJob.StartProcessing();
                }
            }
            return newRecognitionJobs;
        }

        private Task<Document> CreateDocument(PageCollection pageCollection, List<ProcessingJob> processingJobs, List<ProcessingJob> recognitionJobs)
        {
            return Task.Factory.StartNew(() =>
            {
                List<HashedFileInfo> embeddedImageFiles = new List<HashedFileInfo>();
                List<FileInfo> documentContentFiles = new List<FileInfo>();

                foreach (Guid pageId in pageCollection.PageIds)
                {
                    // A page's new recognition job takes precedence over its original job; First
                    // throws if an id matches neither list.
                    ProcessingJob job = recognitionJobs.FirstOrDefault(x => x.Id == pageId) ?? processingJobs.First(x => x.Id == pageId);

                    // Both the embedded image and the content file must exist for every page,
                    // otherwise composing stops with PageIsCorruptException.
                    if (job.EmbeddedImageFile == null || job.EmbeddedImageFile.File == null || !filesystemFacade.ExistsFile(job.EmbeddedImageFile.File))
                    {
                        throw new PageIsCorruptException(string.Format("EmbeddedImage is missing for page with id {0}.", job.Id));
                    }

                    if (job.DocumentContentFile == null || !filesystemFacade.ExistsFile(job.DocumentContentFile))
                    {
                        throw new PageIsCorruptException(string.Format("DocumentContent is missing for page with id {0}.", job.Id));
                    }

                    embeddedImageFiles.Add(job.EmbeddedImageFile);
                    documentContentFiles.Add(job.DocumentContentFile);
                }

                // Images and content files are passed in the collection's page order.
                return documentComposer.Compose(pageCollection, embeddedImageFiles, documentContentFiles, workingDirectory.FullName);
            });
        }

        /// <summary>
        /// Runs in the background; each page folder is named by the id in "N" format (32 hex
        /// digits, no hyphens). Failed deletions are logged and skipped rather than thrown.
        /// </summary>
        public Task DeleteTemporaryFiles(IEnumerable<Guid> pageIds)
        {
            return Task.Factory.StartNew(() =>
            {
                if (!filesystemFacade.ExistsDirectory(workingDirectory))
                {
                    return;
                }

                // This lock is shared with ExistTemporaryFiles so an existence check does not
                // overlap a deletion.
                lock (deletionLock)
                {
                    foreach (Guid pageId in pageIds.ToArray())
                    {
                        // Pages whose jobs are still in the repository keep their files.
                        if (!repository.ContainsKey(pageId))
                        {
                            string path = Path.Combine(workingDirectory.FullName, pageId.ToString("N"));

                            if (filesystemFacade.ExistsDirectory(path))
                            {
                                try
                                {
                                    filesystemFacade.DeleteDirectory(path, true);
                                }
                                catch (Exception e)
                                {
                                    logger.Debug("Could not delete folder with id {0}.", pageId, e);
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Guards the page folders against concurrent deletion and existence checks.
        /// </summary>
        private readonly object deletionLock = new object();

        /// <summary>
        /// Returns false at the first missing page folder and true for an empty id list.
        /// </summary>
        public bool ExistTemporaryFiles(IEnumerable<Guid> pageIds)
        {
            lock (deletionLock)
            {
                foreach (Guid id in pageIds)
                {
                    string path = Path.Combine(workingDirectory.FullName, id.ToString("N"));
                    if (!filesystemFacade.ExistsDirectory(path))
                        return false;
                }
            }
            return true;
        }

        public IEnumerable<Thumbnail> RetrieveThumbnails(IEnumerable<Guid> ids)
        {
            List<Thumbnail> thumbnails = new List<Thumbnail>();
            foreach (Guid id in ids)
            {
                // Paths are built without checking that the thumbnail file exists; ordinals of -1
                // and false flags mark these as restored, not freshly scanned.
                string thumbnailFile = Path.Combine(workingDirectory.FullName, id.ToString("N"), ImageFileName.ThumbnailImageFileName + ".jpg");
                thumbnails.Add(new Thumbnail(id, new FileInfo(thumbnailFile), false, false, -1, -1));
            }
            return thumbnails;
        }

        /// <summary>
        /// Deletes every top-level folder under the working directory whose name is not a kept id
        /// in "N" format, without consulting the repository or taking the deletion lock.
        /// </summary>
        public Task RemoveOrphanedData(IEnumerable<Guid> pagesToKeep)
        {
            return Task.Factory.StartNew(() =>
            {
                if (!filesystemFacade.ExistsDirectory(workingDirectory))
                {
                    return;
                }

                string[] pagesToKeepAsString = pagesToKeep.Select(x => x.ToString("N")).ToArray();
                DirectoryInfo[] directories = filesystemFacade.GetDirectories(workingDirectory, "*", SearchOption.TopDirectoryOnly);
                foreach (DirectoryInfo directory in directories)
                {
                    if (!pagesToKeepAsString.Contains(directory.Name))
                    {
                        filesystemFacade.DeleteDirectory(directory, true);
                    }
                }
            });
        }
        #endregion

        #region Logger
        /// <summary>
        /// Shared by all instances for debug and error messages about cancellation, deletion and
        /// document creation.
        /// </summary>
        private static readonly ILogger logger = Logger.GetLogger(typeof(DocumentProducer));
        #endregion
    }
}
