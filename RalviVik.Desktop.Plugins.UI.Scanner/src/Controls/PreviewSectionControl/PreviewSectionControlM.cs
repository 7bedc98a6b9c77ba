/*
 * Model behind the preview section, connecting the persisted list of scanned documents with the
 * document producer. Load reads the saved documents, keeps only those whose temporary page files
 * still exist, and has the producer clean up data for other pages. It then returns the kept
 * documents with their thumbnails. Save writes documents back through the same static
 * ScannedDocuments state that Load read. Delete cancels processing before deleting files, and
 * Rotate starts all page rotations together.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl
{
    internal class PreviewSectionControlM : IPreviewSectionControlM
    {
        #region Fields / Properties
        private readonly IDocumentProducer documentProducer;
        private readonly IScannedDocumentsSerializer scannedDocumentsSerializer = new ScannedDocumentsSerializer();
        #endregion
        #region <ctor>
        public PreviewSectionControlM() : this(DocumentProducerSingletonHolder.Instance)
        {
        }

        public PreviewSectionControlM(IDocumentProducer documentProducer)
        {
            this.documentProducer = documentProducer;
        }
        #endregion
        #region Methods
        public PersistableDocumentSettings Load()
        {
            PersistableDocumentSettings settings = new PersistableDocumentSettings();

            this.scannedDocumentsSerializer.LoadSettingsFromFileSystem();
            // A document is kept only if the producer reports temporary files for its page ids;
            // all others are dropped from the loaded settings.
            var documents = ScannedDocumentsSerializer.ScannedDocuments.Documents.Where(document => this.documentProducer.ExistTemporaryFiles(document.PageIDs)).ToList();

            // Only the page ids of kept documents are passed, so pages that belong to dropped
            // documents are not among them.
            this.documentProducer.RemoveOrphanedData(documents.SelectMany(x => x.PageIDs).ToList());

            settings.Documents = documents;
            // Distinct avoids requesting the same thumbnail twice when a page id occurs in more
            // than one document.
            settings.Thumbnails = this.documentProducer.RetrieveThumbnails(documents.SelectMany(x => x.PageIDs).Distinct().ToList());

            return settings;
        }

        public void Save(PersistableDocumentSettings settings)
        {
            ScannedDocumentsSerializer.ScannedDocuments.Documents = settings.Documents;

            this.scannedDocumentsSerializer.SaveSettingsToFileSystem();
        }

        /// <summary>
        /// The caller cannot await this method; file deletion begins only after cancellation of
        /// processing for those ids has completed.
        /// </summary>
        public async void Delete(IEnumerable<Guid> ids)
        {
            await this.documentProducer.CancelProcessing(ids);
            await this.documentProducer.DeleteTemporaryFiles(ids);
        }

        /// <summary>
        /// Every rotation is started before any is awaited. The returned task completes when all of
        /// them have finished, and it is already complete for an empty id list.
        /// </summary>
        public Task Rotate(IEnumerable<Guid> pageIds, System.Drawing.RotateFlipType rotation)
        {
            var tasks = new List<Task>();
            foreach (var pageId in pageIds)
            {
                tasks.Add(this.documentProducer.RotateImage(pageId, rotation));
            }
            return Task.WhenAll(tasks.ToArray());
        }

        public Task<BitmapImage> CreatePreview(Guid pageId)
        {
            return this.documentProducer.CreatePreview(pageId);
        }
        #endregion
    }

    /// <summary>
    /// Carries the documents and their thumbnails between Load and Save.
    /// </summary>
    public class PersistableDocumentSettings
    {
        public IEnumerable<DocumentM> Documents { get; set; }
        public IEnumerable<Thumbnail> Thumbnails { get; set; }
    }
}
