/*
 * Defines the exceptions raised while producing PDFs and preparing pages.
 * CertificateMissingException and HashVerificationFailedException are public and leave
 * DocumentComposer to its callers; the rest are internal and carry no data beyond the type, except
 * DocumentContainsFaultedPageException, which lists the faulted pages. The type itself signals
 * which step failed, so handlers catch by type.
 */
using System.Collections.Generic;

namespace RalviVik.Desktop.Scanner.PdfProducer.Exceptions
{
    public class CertificateMissingException : System.Exception { }

    [System.Serializable]
    class RotationJobFailedException : System.Exception
    {
        public RotationJobFailedException() { }    
    }

    class DocumentContainsFaultedPageException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentContainsFaultedPageException"/> class.
        /// </summary>
        /// <param name="faultedPages">The faulted pages.</param>
        public DocumentContainsFaultedPageException(IEnumerable<FaultedPage> faultedPages)
        {
            // The sequence is stored as passed, not copied, so a lazy enumerable is evaluated when
            // FaultedPages is read.
            this.FaultedPages = faultedPages;
        }

        /// <summary>
        /// Gets the faulted pages.
        /// </summary>
        public IEnumerable<FaultedPage> FaultedPages { get; private set; }
    }

    [System.Serializable]
    class DocumentContentSerializationException : System.Exception
    {
        public DocumentContentSerializationException(string message) : base(message){}
    }

    [System.Serializable]
    class FailedToDeletePageFromRepositoryException : System.Exception
    {
        /// <summary>
        /// Returns the base message unchanged, which is the default text since no message is passed
        /// in.
        /// </summary>
        public override string Message
        {
            get
            {
                return base.Message;
            }
        }

        public FailedToDeletePageFromRepositoryException() { }
    }

    [System.Serializable]
    class FailedToLocatePageInRepositoryException : System.Exception
    {
        public override string Message 
        { 
            get 
            {
                return base.Message;
            }
        }

        public FailedToLocatePageInRepositoryException() { }
    }

    /// <summary>
    /// Thrown both when a page lacks a hash and when a stored hash does not match the image bytes.
    /// </summary>
    public class HashVerificationFailedException : System.Exception { }

    [System.Serializable]
    class ImagingJobFailedException : System.Exception
    {
        public ImagingJobFailedException() { }    
    }

    [System.Serializable]
    class OcrJobFailedException : System.Exception
    {
        public OcrJobFailedException() { }
    }

    [System.Serializable]
    class SourceImageMissingException : System.Exception
    {
        public SourceImageMissingException() { }
    }
}
