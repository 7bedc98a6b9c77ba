/*
 * Holds one output document's identity, target folder and file name, and its pages of any type T,
 * plus an optional certificate whose presence marks the document as secure.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer
{
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;

    public class Document<T>
    {
        public IEnumerable<T> Pages { get; private set; }
        public DirectoryInfo TargetDirectory { get; private set; }
        public string TargetFileName { get; private set; }  
        public System.Guid ID { get; private set; }

        public X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// Returns true if a certificate is assigned to the document, else returns false.
        /// </summary>
        public bool IsSecureDocument { get { return this.Certificate != null; } }

        public Document(System.Guid id, IEnumerable<T> pages, DirectoryInfo targetDirectory, string targetFileName)
        {
            this.ID = id;
            this.TargetDirectory = targetDirectory;
            this.Pages = pages;
            this.TargetFileName = targetFileName;
        }

        /// <summary>
        /// Builds a document with new pages and possibly another page type, reusing the source's
        /// ID, directory and file name; the certificate is copied only when the source has one.
        /// </summary>
        public static Document<T> CreateFrom<Tsource>(Document<Tsource> source, IEnumerable<T> pages)
        {
            var document = new Document<T>(source.ID, pages, source.TargetDirectory, source.TargetFileName);
            if (source.IsSecureDocument)
            {
                document.Certificate = source.Certificate;
            }

            return document;
        }
    }
}
