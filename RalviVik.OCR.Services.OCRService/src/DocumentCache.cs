/*
 * Keeps the service's open documents in a Guid-keyed dictionary guarded by a reader/writer lock,
 * handed out through a process-wide singleton whose creation also starts a background cleaner
 * thread. Add stores a new document and returns its Id, the indexer returns a document and
 * refreshes its access time, and SendDocumentToProcess opens it on a provider process. Both the
 * cleaner and outside callers go through Remove. Remove closes documents on the processes that
 * hold them and then disposes them, which deletes their temp files.
 */
using System;
using System.Collections.Generic;
using RalviVik.Common.ProcessPool;
using RalviVik.OCR.Services.Exceptions;
using System.Threading;
using RalviVik.Logging.Log4net;
using RalviVik.Logging.Log4net.OCR;

namespace RalviVik.OCR.Services.OCRService
{
    public class DocumentCache : IDisposable
    {
        private Thread cacheClearThread;
        private static DocumentCache documentCacheManagerSingleton;
        private Dictionary<Guid, Document> documents = new Dictionary<Guid, Document>();
        private ReaderWriterLockSlim documentsLock = new ReaderWriterLockSlim();
       

        /// <summary>
        /// Read on every loop of the cleaner, so a new value applies from the next pause.
        /// </summary>
        private int cacheClearTimeSpan = 600000; //10 min
        /// <summary>
        /// A document whose last access is older than this span is evicted on the next scan.
        /// </summary>
        private TimeSpan timeoutForOpenDocuments = new TimeSpan(0,10,0); //10 min

        public DocumentCache()
        {
        }

        public void StartCacheCleaner()
        {
            cacheClearThread = new Thread(ClearCache);
            cacheClearThread.Start();
        }

        public int CacheClearTimeSpan
        {
            set { cacheClearTimeSpan = value; }
        }

        public TimeSpan TimeoutForOpenDocuments
        {
            set { timeoutForOpenDocuments = value; }
        }


        /// <summary>
        /// Runs forever on its own thread. After each pause it repeatedly finds the first timed-out
        /// document under the read lock, then removes it after releasing that lock, since Remove
        /// takes the write lock and ReaderWriterLockSlim does not let a read lock be upgraded. With
        /// a 10 minute timeout, a document last read 11 minutes ago is removed, while one read 9
        /// minutes ago waits for a later pass.
        /// </summary>
        private void ClearCache()
        {

            while(true)
            {
                Thread.Sleep(cacheClearTimeSpan);
                bool done = false;
                while (!done)
                {
                    Document timedOutDocument = null;
                    documentsLock.EnterReadLock();
                    try
                    {
                        //search for document wich has to be removed 
                        foreach (var document in documents.Values)
                        {
                            if (DateTime.Now - document.LastAccessTime > timeoutForOpenDocuments)
                            {
                                timedOutDocument = document;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        documentsLock.ExitReadLock();
                    }

                    if (timedOutDocument != null)
                    {
                        //remove documen
                        try
                        {
                            Remove(timedOutDocument.Id);
                        }
                        catch (DocumentNotChached)
                        {
                            // already removed by another caller
                        }
                        // Waits one second between evictions. The scan restarts from scratch each
                        // time because the dictionary may have changed.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        done = true;
                    }
                }

            }
        }

        /// <summary>
        /// Missing and Closed documents both throw DocumentNotChached, so documents being removed
        /// are invisible here. Every successful read refreshes LastAccessTime, which is what keeps
        /// a document in use from being evicted.
        /// </summary>
        public Document this[System.Guid docID]
        {
            get
            {
                Document result = null;
                documentsLock.EnterReadLock();
                try
                {
                    if (!documents.ContainsKey(docID) || (documents[docID].State == DocumentState.Closed))
                    {
                        throw new DocumentNotChached(docID);
                    }
                    result = documents[docID];
                    result.LastAccessTime = DateTime.Now;
    
                }
                finally
                {
                    documentsLock.ExitReadLock();
                }
                return result;
            }
        }

        /// <summary>
        /// The document, and for binary input its temp file, is created before the write lock is
        /// taken, so file writing does not block readers.
        /// </summary>
        public Guid Add(InputDocument doc)
        {
            Document document = new Document(doc, DateTime.Now);
            documentsLock.EnterWriteLock();
            try
            {
             documents.Add(document.Id, document);
            }
            finally
            {
                documentsLock.ExitWriteLock();
            }
            return document.Id;
        }

        public void SendDocumentToProcess(Guid documentId, IOCRProcess process)
        {
            // Goes through the indexer, so unknown or closed ids throw and the access time is
            // refreshed before the open is sent.
            Document document = this[documentId];
            document.Open(process);
        }

       
        /// <summary>
        /// Works in four phases. First, mark documents Closed so lookups fail. Second, group ids by
        /// process under the read lock. Third, queue the close commands with no lock held. Fourth,
        /// dispose and drop the documents. An id missing from the cache makes the first phase
        /// throw, before any document is touched.
        /// </summary>
        public void Remove(Guid[] docIds)
        {
            //restuctur list of process for CloseDocumentCommand
            Dictionary<IOCRProcess, List<Guid>> processDocuments = new Dictionary<IOCRProcess, List<Guid>>();

            //ensure accessibility of the document
            documentsLock.EnterWriteLock();
            try
            {
                foreach (var docId in docIds)
                {
                    if (!documents.ContainsKey(docId))
                    {
                        throw new DocumentNotChached(docId);
                    }
                }
                foreach (var docId in docIds)
                {
                    if (documents.ContainsKey(docId))
                    {
                        // Marking Closed under the write lock makes the indexer reject these ids
                        // from this point on. The entries stay in the dictionary until the last
                        // phase.
                        documents[docId].State = DocumentState.Closed;
                    }
                }
            }
            finally
            {
                documentsLock.ExitWriteLock();
            }
            //prepare process document list
            documentsLock.EnterReadLock();
            try
            {
                foreach (var docId in docIds)
                {
                    // If another Remove dropped this id between the two lock sections,
                    // DocumentNotChached is thrown here; the cleaner catches that type.
                    if (!documents.ContainsKey(docId))
                    {
                        throw new DocumentNotChached(docId);
                    }
                    var document = documents[docId];
                    if (document != null)
                    {
                        var processes = document.GetProcesses();
                        document.Close();
                        AddDocumentsToBeClosedToProcessList(docId, processes, processDocuments);
                    }
                   
                }
            }
            finally
            {
                documentsLock.ExitReadLock();
            }

            //send CloseDocument commands to processes
            foreach (Process process in processDocuments.Keys)
            {
                // Only Working processes get the command. Documents of other processes are still
                // disposed and dropped below.
                if (process.State == ProcessState.Working)
                {
                    Guid[] processDocIds = processDocuments[process].ToArray();
                    CloseDocumentsCommand command = new CloseDocumentsCommand(process, processDocIds);
                    // Failures of the queued command are reported to the process's own
                    // OnExceptionThrown handler.
                    var request = new Request(command, process.OnExceptionThrown);
                    process.AddRequestToQueue(request);
                }
            }

            //clean up.
            documentsLock.EnterWriteLock();
            try
            {
                foreach (var docId in docIds)
                {
                    if (documents.ContainsKey(docId))
                    {
                        // Dispose deletes the temp file of binary documents.
                        documents[docId].Dispose();
                        documents.Remove(docId);
                    }
                }
            }
            finally
            {
                documentsLock.ExitWriteLock();
            }

        }

        public void Remove(Guid documentId)
        {
            Remove(new Guid[] {documentId});
        }


        /// <summary>
        /// Groups documents by process so each process receives one command for all of them:
        /// document A on P1 and P2 plus B on P1 give P1 [A, B] and P2 [A]. Each IOCRProcess is cast
        /// to Process, so any other implementation throws InvalidCastException.
        /// </summary>
        private void AddDocumentsToBeClosedToProcessList(Guid docId, IOCRProcess[] processes, Dictionary<IOCRProcess, List<Guid>> processDocuments)
        {
            foreach (var process in processes)
            {
                Process castedProcess = (Process) process;
                if (!processDocuments.ContainsKey(castedProcess))
                {
                    processDocuments[castedProcess] = new List<Guid>();
                }
                processDocuments[castedProcess].Add(docId);
            }
        }


        #region IExceptionThrowing Members

        public void OnExceptionThrown(Request sender, Exception ex)
        {
        }

        #endregion

        #region Singleton
        public static DocumentCache Get()
        {
            // Locking on the type object means concurrent first calls create one instance and
            // start one cleaner thread.
            lock (typeof(DocumentCache))
            {
                if (documentCacheManagerSingleton == null)
                {
                    documentCacheManagerSingleton = new DocumentCache();
                    documentCacheManagerSingleton.StartCacheCleaner();
                }
                return documentCacheManagerSingleton;
            }
        }

        /// <summary>
        /// Stops only the cleaner thread, via Thread.Abort. Cached documents and their temp files
        /// are left as they are.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (documentCacheManagerSingleton != null)
                {
                    if (cacheClearThread != null)
                    {
                        cacheClearThread.Abort();
                        cacheClearThread = null;
                    }
                }
            }
        }

        #endregion
    }
}
