/*
 * Holds two file references for a produced document, a document file and a content file, both set
 * once in the constructor and read-only afterwards.
 */
using System.IO;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    public class Document
    {
        public FileInfo DocumentContent { get; private set; }
        public FileInfo DocumentFile { get; private set; }
        public Document(FileInfo documentFile, FileInfo documentContent)
        {
            this.DocumentFile = documentFile;
            this.DocumentContent = documentContent;
        }
    }
}
