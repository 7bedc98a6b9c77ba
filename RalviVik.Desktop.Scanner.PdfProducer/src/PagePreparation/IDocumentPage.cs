using System;
using System.IO;
using RalviVik.Desktop.Scanner.PdfProducer.Common;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    internal interface IDocumentPage
    {
        Guid ID { get; }

        /// <summary>
        /// Defines the index of the page within a document. 
        /// </summary>
        int Ordinal { get; set; }

        /// <summary>
        /// Defines the index of the page within a multi-document scanning process. 
        /// </summary>
        int TotalOrdinal { get; set; }

        ImagingFault ImagingFault { get; set; }
        OcrFault OcrFault { get; set; }

        bool HasFault { get; }


        DirectoryInfo BaseDirectory { get; }

        HashedFileInfo SourceImage { get; set; }

        /// <summary>
        /// This file will become a part of the PDF.
        /// </summary>
        HashedFileInfo TargetImage { get; set; }

        /// <summary>
        /// This file is used for preview purposes only.
        /// </summary>
        FileInfo PreviewImage { get; set; }

        FileInfo OcrResultXml { get; set; }


        PageProperties Properties { get; }

        bool UsesFile(FileInfo file);

        bool IsProcessingFinished { get; }
        bool IsCorrupt { get; }

        /// <summary>
        /// If TRUE then SourceImage won't be exposed. This is used in scenarios where imaging wasn't successfull or the image should nnot be exposed for other reasons.
        /// </summary>
        bool IsSecurePage { get; }

        bool IsMarkedForDeletion { get; set; }

        /// <summary>
        /// Object to lock on when reading or replacing this page's files.
        /// </summary>
        object ResourceLock { get; }
    }
}
