/*
 * Wraps one input document for the OCR service so it can be opened on provider processes by file
 * path. A local document keeps the caller's path, while a binary one is first written to a temp
 * file that Dispose deletes. GetProcess finds the process attached for a provider, or draws one
 * from the process pool and attaches it. Open then sends the path and Id to that process and
 * tracks the document's per-process state from PendingOpen to Open.
 */
using System;
using System.IO;
using RalviVik.Common.ProcessPool;
using RalviVik.OCR.Providers;

namespace RalviVik.OCR.Services.OCRService
{
    public class Document : CacheItem, IDisposable, ICachable
    {
        private bool disposed = false;
        private string fileName = null;

        private Guid id;
        private bool isTempFile = true;
        private DocumentState docState = DocumentState.Open;
        private DateTime lastAccessTime;


        /// <summary>
        /// Each construction gets a fresh Id, so adding the same input twice yields two independent
        /// entries. creationTime seeds LastAccessTime, which the cache cleaner compares against its
        /// timeout.
        /// </summary>
        public Document(InputDocument doc, DateTime creationTime)
        {
            if (doc is LocalDocument)
            {
                fileName = ((LocalDocument)doc).FileName;
                // The caller owns this file, so it is marked as not temporary and Dispose leaves
                // it in place.
                isTempFile = false;
            }
            else if (doc is BinaryDocument)
            {
                fileName = SaveTempFile((BinaryDocument)doc);
                isTempFile = true;
            }
            else
            {
                throw new ArgumentException("unknown document type");
            }
            id = Guid.NewGuid();
            lastAccessTime = creationTime;
        }

   

        private string SaveTempFile(BinaryDocument binaryDocument)
        {
            // GetTempFileName creates an empty file with a unique name, and the bytes then
            // overwrite it. This path is the one sent to every process.
            string tempFileName = Path.GetTempFileName();
            File.WriteAllBytes(tempFileName, binaryDocument.Content);

            return tempFileName;
        }


        public Guid Id
        {
            get { return id; }
        }

        public DocumentState State
        {
            get
            {
                return docState;
            }
            set
            {
                docState = value;
            }
        }

      


        public DateTime LastAccessTime
        {
            get
            {
                return lastAccessTime;
            }
            set
            {
                lastAccessTime = value;
            }
        }


        /// <summary>
        /// Reuses the process already attached for this provider. Otherwise it takes one from the
        /// pool and attaches it in PendingOpen state, without opening the document on it.
        /// </summary>
        public IOCRProcess GetProcess(Guid providerGuid)
        {

            IOCRProcess ocrProcess = null;
            ocrProcess = states.FindAttachedProcess(providerGuid);
            if (ocrProcess == null)
            {
                var process = ProcessPool.Get(providerGuid);
                ocrProcess = process.Process as IOCRProcess;
                states.Add(new AttachedProcess(ocrProcess));
            }
            return ocrProcess;

        }

       
        public void Open(IOCRProcess process)
        {
            if (states.IsOpen(process))
                return;

            // PendingOpen is set before the remote call so the state reflects an open in progress;
            // only a successful call moves it to Open.
            states.Set(process, DocumentStateOnProcess.PendingOpen);

            try
            {
                LocalDocument localDocument;
                localDocument = new LocalDocument() { FileName = fileName, Id = this.Id };

                process.Client.OpenLocalDocument(localDocument);

                states.Set(process, DocumentStateOnProcess.Open);
            }
            catch
            {
                // state has to be changed to removing in order to avoid an exception 
                // during DocumentState.Opened will not be true in IsDocumentOpen
                SetRemovedOnProcess(process);

                throw new RalviVik.OCR.Services.Exceptions.OpenDocumentOnProviderFailed(id, process.Id);
            }

        }


        #region IDisposable

        public void Dispose()
        {
             Dispose(true);
             GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path deletes the temp file. The finalizer passes false, so a
        /// document that is never disposed leaves its temp file behind. Delete failures are
        /// swallowed and disposed is set either way, so deletion is attempted at most once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!disposed)
            {
                if (disposing)
                {
                    //Managed resource
                    if (isTempFile)
                        try
                        {
                            File.Delete(fileName);
                            fileName = null;
                        }
                        catch 
                        { }
                }

            }
            disposed = true;
        }

        ~Document()
        {
          Dispose(false);
        }

        #endregion

    }

    public class AttachedProcess
    {
        public AttachedProcess(IOCRProcess ocrProcess)
        {
            Process = ocrProcess;
            State = DocumentStateOnProcess.PendingOpen;
        }

        public IOCRProcess Process { get; set; }

        public DocumentStateOnProcess State { get; set; }

    }
}
