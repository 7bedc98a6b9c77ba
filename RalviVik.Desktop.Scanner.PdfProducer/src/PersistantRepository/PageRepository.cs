using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Scanner.PdfProducer.Common;
using RalviVik.Desktop.Scanner.PdfProducer.Exceptions;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository
{
    /// <summary>
    /// Storage class that will keep track of all the associated data (images, pdf parts, ...)
    /// that we need to complete a job.
    /// 
    /// It will also take care of corresponding deletion requests and removal of internal
    /// references.
    ///
    /// This class follows the Singleton pattern - each process (scanner/preview) in DS will have
    /// only a single instance to communicate with.
    /// </summary>
    internal class PageRepository : IPageRepository
    {
        /// <summary>
        /// Static logger shared by all instances, including those built through the test
        /// constructors.
        /// </summary>
        private static ILogger logger = Logger.GetLogger(typeof(PageRepository));

        #region Private members holding internal state
        /// <summary>
        /// Storage for our shared image data (thread safe)
        /// </summary>
        private ConcurrentDictionary<Guid, IDocumentPage> internalStore;

        private IFileSystemAccessor fileSystemAccessor;

        private IPersistenceProvider persistenceProvicer;

        /// <summary>
        /// Only the parameterless constructor path fills this field; instances created through the
        /// public constructors are separate and are never returned by GetInstance.
        /// </summary>
        private static IPageRepository instance = null;

        /// <summary>
        /// Serializes Add against every Persist call, so a snapshot is never written while an Add
        /// is in progress.
        /// </summary>
        private object persistenceAndAddLock = new object();
        #endregion Private members

        #region public API
        /// <summary>
        /// In order to obtain the (single) instance of this class via the Singleton pattern.
        /// </summary>
        /// <returns></returns>
        public static IPageRepository GetInstance()
        {
            // The check and the assignment are not locked, so two threads that call this at the
            // same time on the first use can each build a repository, and each one runs the
            // startup cleanup.
            if (instance == null)
            {
                instance = new PageRepository();
            }

            return instance;
        }
        #endregion public API

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        private PageRepository()
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string storagePath = Path.Combine(appDataPath, "RalviVik", "Desktop");

            fileSystemAccessor = new FileSystemAccessor();
            persistenceProvicer = new XmlPersistenceProvider(new DirectoryInfo(storagePath));            

            internalStore = new ConcurrentDictionary<System.Guid, IDocumentPage>();

            // The order matters: pages must be loaded before corrupt entries are dropped, and
            // corrupt entries must be dropped before the file scan, so that files used only by
            // corrupt pages count as orphans and get deleted.
            InitializeWithPersistedData();
            CleanOrphanedStorageEntries();
            CleanOrphanedFiles();
        }

        /// <summary>
        /// Constructor used for unit tests
        /// </summary>
        /// <param name="fileSystemAccessor"></param>
        /// <param name="persistenceProvicer"></param>
        /// <param name="internalState"></param>
        public PageRepository(IFileSystemAccessor fileSystemAccessor, IPersistenceProvider persistenceProvicer, ConcurrentDictionary<System.Guid, IDocumentPage> internalState)
        {
            this.fileSystemAccessor = fileSystemAccessor;
            this.persistenceProvicer = persistenceProvicer;
            this.internalStore = internalState;

            InitializeWithPersistedData();
            CleanOrphanedStorageEntries();
            CleanOrphanedFiles();
        }

        /// <summary>
        /// Constructor which uses a different path to store persisted data
        /// </summary>
        /// <param name="tempPath"></param>
        public PageRepository(DirectoryInfo tempPath)
        {
            fileSystemAccessor = new FileSystemAccessor();
            persistenceProvicer = new XmlPersistenceProvider(tempPath);

            internalStore = new ConcurrentDictionary<System.Guid, IDocumentPage>();

            InitializeWithPersistedData();
            CleanOrphanedStorageEntries();
            CleanOrphanedFiles();
        }
        #endregion Constructor

        #region Internal Initialization & Healing of storage after restart
        /// <summary>
        /// Reads and feeds the inmemory storage with data that had been persisted on last shutdown
        /// </summary>
        private void InitializeWithPersistedData()
        {
            // Load returns an empty list when the file is missing or unreadable, so startup
            // continues with an empty store.
            var persistedPages = persistenceProvicer.Load();
            foreach (IDocumentPage page in persistedPages)
            {
                Add(page);
            }
        }

        /// <summary>
        /// Initiates cleaning of orphaned files in storage paths
        /// </summary>
        private void CleanOrphanedFiles()
        {
            // This is a live view of the dictionary, so it reflects the store after corrupt
            // entries have been removed.
            var pages = internalStore.Values;
            DirectoryInfo tempDir = new DirectoryInfo(Constants.TempPath);
            FileInfo[] tmpFiles = fileSystemAccessor.GetFilesInDirectory(tempDir);
            foreach (var tmpFile in tmpFiles)
            {
                // check if file is orphaned
                if (IsFileAnOrphan(pages, tmpFile) == true)
                {
                    DeleteOrphanedFile(tmpFile);
                }
            }
        }

        /// <summary>
        /// Deletes orphaned file if it is a valid temporary file of the DW-scanner 
        /// </summary>
        /// <param name="tmpFile">File that will be tested and deleted if possible</param>
        private void DeleteOrphanedFile(FileInfo tmpFile)
        {
            // Deletion is limited to files that the name provider recognizes, so foreign files in
            // the temp folder are only logged and left alone.
            if (TmpFileNameProvider.IsValidTmpFile(tmpFile))
            {
                fileSystemAccessor.DeleteFile(tmpFile);
                logger.Warning(string.Format("Deleted orphaned file with name {0}.", tmpFile.FullName));
            }
            else
            {
                logger.Warning(string.Format("File {0} is not a RalviVik Scanner temporary file!", tmpFile.FullName));
            }
        }

        /// <summary>
        /// Tests if a specific tmp file is an orphan (not in use by any of the persisted pages)
        /// </summary>
        /// <param name="pages">List of all currently by the storage service managed pages</param>
        /// <param name="tmpFile">FileInfo of the tmp file</param>
        /// <returns></returns>
        private static bool IsFileAnOrphan(IEnumerable<IDocumentPage> pages, FileInfo tmpFile)
        {
            // With no pages at all, every file in the temp folder counts as an orphan.
            bool isOrphaned = true;
            foreach (var page in pages)
            {
                // as soon as we find a dependant document page, we can conclude its not orphaned
                if (page.UsesFile(tmpFile) == true)
                {
                    isOrphaned = false;
                    break;
                }
            }
            return isOrphaned;
        }

        /// <summary>
        /// Removes all entries from internal storage that have been marked to be corrupt at load time
        /// </summary>
        private void CleanOrphanedStorageEntries()
        {
            IDocumentPage pageToDelete = null;

            // Removing entries while enumerating is allowed here because enumerating a
            // ConcurrentDictionary does not throw when it is modified.
            foreach (var page in internalStore.Values)
            {
                if (page.IsCorrupt == true)
                {
                    internalStore.TryRemove(page.ID, out pageToDelete);
                    // Only the in-memory entry is dropped; its files are left for
                    // CleanOrphanedFiles to find as orphans.
                    logger.Warning("Deleted oprhan entry in internal store!");
                }                
            }
        }
        #endregion Internal Initialization & Healing of storage after restart

        #region IPageRepository API

        /// <summary>
        /// <see cref="IPageRepository.Add(IDocumentPage)"/>
        /// </summary>
        /// <param name="page"><see cref="IDocumentPage"/></param>
        public void Add(IDocumentPage page)
        {
            lock (persistenceAndAddLock)
            {
                // do not allow overwriting existing elements via the Add function
                internalStore.AddOrUpdate(
                    key: page.ID,
                    addValue: page,
                    updateValueFactory: (id, updatedPage) => { return updatedPage; });
            }
        }

        /// <summary>
        /// <see cref="IPageRepository.Add(IEnumerable{IDocumentPage})"/>
        /// </summary>
        /// <param name="pages"></param>
        public void Add(IEnumerable<IDocumentPage> pages)
        {
            foreach (var page in pages)
            {
                Add(page);
            }
        }

        /// <summary>
        /// <see cref="IPageRepository.Get(Guid)"/>
        /// </summary>
        /// <param name="pageID"></param>
        /// <returns></returns>
        public IDocumentPage Get(Guid pageID)
        {
            // The ContainsKey check and the TryGetValue call are separate steps, so a page removed
            // in between is caught by the null check below.
            if (false == internalStore.ContainsKey(pageID))
            {
                throw new FailedToLocatePageInRepositoryException();
            }

            IDocumentPage documentPage;
            internalStore.TryGetValue(pageID, out documentPage);

            if (null == documentPage)
            {
                throw new FailedToLocatePageInRepositoryException();
            }

            return documentPage;
        }

        /// <summary>
        /// <see cref="IPageRepository.Get(IEnumerable{Guid})"/>
        /// </summary>
        /// <param name="pageIDs"></param>
        /// <returns></returns>
        public List<IDocumentPage> Get(IEnumerable<Guid> pageIDs)
        {
            List<IDocumentPage> pages = new List<IDocumentPage>();

            // Throws on the first missing ID, so either every page is returned or the call fails
            // with the exception.
            foreach (Guid pageID in pageIDs)
            {
                var page = Get(pageID);
                pages.Add(page);
            }

            return pages;
        }

        /// <summary>
        /// <see cref="IPageRepository.IsContentAvailable"/>
        /// </summary>
        /// <param name="pageIDs"></param>
        /// <returns></returns>
        public bool IsContentAvailable(IEnumerable<Guid> pageIDs)
        {
            // An empty ID list returns true.
            foreach (Guid pageID in pageIDs)
            {
                IDocumentPage processingPage;

                if (false == internalStore.TryGetValue(pageID, out processingPage))
                {
                    return false;
                }

                if (false == processingPage.IsProcessingFinished)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// <see cref="IPageRepository.Remove(IEnumerable{Guid})"/>
        /// </summary>
        /// <param name="pageIDs"></param>
        /// <returns></returns>
        public List<IDocumentPage> Remove(IEnumerable<Guid> pageIDs)
        {
            List<IDocumentPage> removedPages = new List<IDocumentPage>();

            // Missing IDs are skipped with a warning, so the returned list can be shorter than the
            // input.
            foreach (Guid pageID in pageIDs)
            {
                IDocumentPage removedPage = RemovePage(pageID);

                if (removedPage != null)
                {
                    removedPages.Add(removedPage);
                }
            }

            lock (persistenceAndAddLock)
            {
                // Like Persist(), this skips secure pages, and it also writes pages that are
                // checked out.
                persistenceProvicer.Persist(internalStore.Values.Where(x => x.IsSecurePage == false));
            }

            return removedPages;
        }

        /// <summary>
        /// <see cref="IPageRepository.Remove(Guid)"/>
        /// </summary>
        /// <param name="pageID"></param>
        /// <returns></returns>
        public IDocumentPage Remove(Guid pageID)
        {
            // May return null when the ID is unknown, and the store is written to disk in either
            // case.
            IDocumentPage removedPage = RemovePage(pageID);

            lock (persistenceAndAddLock)
            {
                persistenceProvicer.Persist(internalStore.Values.Where(x => x.IsSecurePage == false));
            }

            return removedPage;
        }


        /// <summary>
        /// Returns a copy of all currently stored pages that haven't beee checked out yet
        /// </summary>
        /// <returns>List of document pages that are available to persistence</returns>
        public List<IDocumentPage> GetAllCheckedInPages()
        {
            // Checked-out pages stay in the store; they are only hidden from this list until they
            // are checked in.
            return internalStore.Values.Where(page => false == checkedOutPages.Contains(page.ID)).ToList();
        }


        /// <summary>
        /// <see cref="IPageRepository.Persist()"/>
        /// </summary>
        public void Persist()
        {
            lock (persistenceAndAddLock)
            {
                var pagesToPersist = internalStore.Values
                    .Where(x => x.IsSecurePage == false);

                // Secure pages are never written to the persistence file, so they are lost after a
                // restart.
                persistenceProvicer.Persist(pagesToPersist);
            }            
        }
        #endregion IPageRepository API

        #region Checkin / Checkout functionality

        /// <summary>
        /// Because this is a list, checking out the same ID twice requires two check-ins before the
        /// page appears again.
        /// </summary>
        private SynchronizedCollection<Guid> checkedOutPages = new SynchronizedCollection<Guid>();

        /// <summary>
        /// <see cref="IPageRepository.CheckOutPages(IEnumerable{Guid})"/>
        /// </summary>
        /// <param name="IDs">Enumerable over the IDs of the pages to check out</param>
        public void CheckOutPages(IEnumerable<Guid> IDs)
        {
            foreach (var id in IDs)
            {
                checkedOutPages.Add(id);
            }
        }

        /// <summary>
        /// <see cref="IPageRepository.CheckInPages(IEnumerable{Guid})"/>
        /// </summary>
        /// <param name="IDs">Enumerable over the IDs of the pages to check in</param>
        public void CheckInPages(IEnumerable<Guid> IDs)
        {
            foreach (var id in IDs)
            {
                checkedOutPages.Remove(id);
            }
        }

        #endregion Checkin / Checkout functionality

        #region private functions

        /// <summary>
        /// Utility function that will be called after a document page is removed from
        /// repository to delete all temporary files related to that page
        /// </summary>
        /// <param name="page">Page for which we shall delete all temporary files</param>
        protected virtual void DeleteTempFilesForPage(IDocumentPage page)
        {
            // File deletion runs on the thread pool, so the files may still exist when Remove
            // returns.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeleteInBackground), state: page);
        }

        /// <summary>
        /// Deletes the temporary files of the given document page.
        /// </summary>
        /// <param name="state">Document page whose files shall be deleted</param>
        protected void DeleteInBackground(Object state)
        {
            IDocumentPage docPage = state as IDocumentPage;

            if (docPage != null)
            {
                // Takes the page's own lock so that deletion does not overlap other work that
                // holds the same resource lock.
                lock (docPage.ResourceLock)
                {
                    if (docPage.SourceImage != null)
                    {
                        fileSystemAccessor.DeleteFile(docPage.SourceImage.File);
                    }

                    if (docPage.TargetImage != null)
                    {
                        fileSystemAccessor.DeleteFile(docPage.TargetImage.File);
                    }

                    if (docPage.PreviewImage != null)
                    {
                        fileSystemAccessor.DeleteFile(docPage.PreviewImage);
                    }

                    if (docPage.OcrResultXml != null)
                    {
                        fileSystemAccessor.DeleteFile(docPage.OcrResultXml);
                    }
                }
            }
        }

        private IDocumentPage RemovePage(Guid pageID)
        {
            IDocumentPage removedPage;

            internalStore.TryRemove(pageID, out removedPage);

            if (removedPage != null)
            {
                // The flag is set before the files are queued for deletion, so code that still
                // holds a reference to the page can see that it has been removed.
                removedPage.IsMarkedForDeletion = true;

                DeleteTempFilesForPage(removedPage);
            }
            else
            {
                logger.Warning("PageRepository tried to delete not existing page.");
            }

            return removedPage;
        }


        #endregion private functions
    }
}
