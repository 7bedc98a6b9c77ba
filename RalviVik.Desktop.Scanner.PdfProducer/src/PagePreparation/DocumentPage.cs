/*
 * Tracks one scanned page through preparation: its source image, the target image, preview image
 * and OCR XML that later steps fill in, and any imaging or OCR fault. A page counts as finished
 * once it has both a target image and OCR XML, or as soon as either fault is set. DataContract
 * deserialization runs no constructor or field initializer, so the file system accessor and
 * resource lock can come back null; both are recreated on first use.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using RalviVik.Desktop.Scanner.PdfProducer.Common;

namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation {
    [DataContract]
    class DocumentPage : IDocumentPage {
        IFileSystemAccessor fileSystemAccessor;

        public DocumentPage(HashedFileInfo image, PageProperties properties, int ordinal)
            :this(image, properties, ordinal, new FileSystemAccessor()) { }

        public DocumentPage(HashedFileInfo image, PageProperties properties, int ordinal, IFileSystemAccessor fileSystemAccessor) {

            this.fileSystemAccessor = fileSystemAccessor;
            // A new Guid is drawn on every construction, so two pages built from the same image
            // still get distinct IDs.
            ID = Guid.NewGuid();
            SourceImage = image;
            Properties = properties;
            Ordinal = ordinal;
            IsMarkedForDeletion = false;
            
            ImagingFault = ImagingFault.None;
            OcrFault = OcrFault.None;
            
            // Derived from the source image's folder, so image and image.File must be non-null
            // here.
            BaseDirectory = image.File.Directory;

            // A page is secure only when its source image carries a hash.
            if (image.Hash != null){
                IsSecurePage = true;
            }
        }

        [DataMember]
        public Guid ID { get; private set; }

        [DataMember]
        public int Ordinal { get; set; }

        /// <summary>
        /// Data lacking this member still deserializes, leaving it at 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int TotalOrdinal { get; set; }

        [DataMember]
        public ImagingFault ImagingFault { get; set; }

        [DataMember]
        public OcrFault OcrFault { get; set; }

        /// <summary>
        /// Computed from the two fault fields and not serialized.
        /// </summary>
        public bool HasFault {
            get {
                return ImagingFault != ImagingFault.None || OcrFault != OcrFault.None;
            }
        }

        [DataMember]
        public DirectoryInfo BaseDirectory { get; private set; }

        [DataMember]
        public HashedFileInfo SourceImage { get; set; }

        [DataMember]
        public HashedFileInfo TargetImage { get; set; }

        [DataMember]
        public FileInfo PreviewImage { get; set; }

        [DataMember]
        public FileInfo OcrResultXml { get; set; }

        [DataMember]
        public PageProperties Properties { get; private set; }

        public bool IsMarkedForDeletion { get; set; }

        private object resourceLock = new object();
        public object ResourceLock {
            get {
                if (resourceLock == null) {
                    resourceLock = new object();
                }
                return resourceLock;
            }
        }

        /// <summary>
        /// Compares file names only, not full paths, so C:\a\p1.tif matches D:\b\p1.tif; file must
        /// be non-null.
        /// </summary>
        public bool UsesFile(FileInfo file) {
            if (SourceImage != null && file.Name == SourceImage.File.Name)
                return true;
            if (TargetImage != null && file.Name == TargetImage.File.Name)
                return true;
            if (PreviewImage != null && file.Name == PreviewImage.Name)
                return true;
            if (OcrResultXml != null && file.Name == OcrResultXml.Name)
                return true;

            return false;
        }

        public bool IsProcessingFinished {
            get {
                // For example, a page with a target image but no OCR XML stays unfinished unless a
                // fault is set.
                if (TargetImage != null && OcrResultXml != null)
                    return true;
                if (HasFault)
                    return true;
                return false;
            }
        }

        public bool IsCorrupt {
            // True when the source image reference is missing or its file is no longer found.
            get {
                AssureFileSystemAccessorInstanceNotNull();
                return SourceImage == null
                    || SourceImage.File == null
                    || !this.fileSystemAccessor.ExistsFile(SourceImage.File);
            }
        }

        public bool IsSecurePage { get; private set; }

        void AssureFileSystemAccessorInstanceNotNull() {
            if (this.fileSystemAccessor == null) {
                this.fileSystemAccessor = new FileSystemAccessor();
            }
        }
    }
}
