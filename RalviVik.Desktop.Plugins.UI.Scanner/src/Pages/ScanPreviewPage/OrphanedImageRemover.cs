/*
 * Reconciles saved documents with the preview images that are persisted on disk. Remove first
 * deletes every persisted preview whose ID belongs to none of the documents' pages. It then
 * reloads the previews that remain and keeps only those documents whose pages all still have a
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.Scanner.PdfProducer;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public class OrphanedImageRemover : IOrphanedImageRemover
    {
        #region ----- Constructor -------------------------------------------------
        public OrphanedImageRemover(IRepository repository)
        {
            this.repository = repository;
        }
        #endregion

        #region ----- public members ----------------------------------------------
        public IEnumerable<DocumentM> Remove(IEnumerable<DocumentM> documents)
        {
            //Load all persisted previews:
            var persistedPages = repository.GetPersistedPreviews();
            
            //Delete all image files that are not linked to any scan project:
            var redundantPreviewPages = GetRedundantPreviewPages(persistedPages, documents);
            repository.DeletePages(redundantPreviewPages);
            // The previews are reloaded after the deletion so that the document check sees the
            // repository's actual state, including any deletions that did not take effect.
            persistedPages = repository.GetPersistedPreviews();

            return GetCleanedDocuments(documents, persistedPages);
        }
        #endregion

        #region ----- private members --------------------------------------------
        private static IEnumerable<Page> GetRedundantPreviewPages(IEnumerable<Page> persistedPreviews, IEnumerable<DocumentM> documents)
        {
            var redunantPages = new List<Page>();
            // The page IDs of all documents are flattened into one list. A preview is redundant
            // when its ID does not appear in that list.
            var pageIds = documents.SelectMany(x => x.PageIDs).ToList();

            foreach (var preview in persistedPreviews)
            {
                // FirstOrDefault returns Guid.Empty when no ID matches, and that value is the
                // signal for "not referenced".
                if (pageIds.FirstOrDefault(y => y == preview.ID) == Guid.Empty)
                {
                    redunantPages.Add(preview); 
                }
            }
            return redunantPages;
        }

        private static IEnumerable<DocumentM> GetCleanedDocuments(IEnumerable<DocumentM> documents, IEnumerable<Page> persistedPreviews)
        {
            var cleanedDocuments = new List<DocumentM>();
            foreach (var document in documents)
            {
                // Documents without any pages are dropped from the result.
                if (document.PageIDs.Count == 0)
                    continue;

                bool missingPreview = false;
                // A single page without a persisted preview is enough to exclude the whole
                // document. For example, a document with pages A and B is dropped when only A's
                // preview is left.
                foreach (var pageId in document.PageIDs)
                {
                    if (persistedPreviews.FirstOrDefault(x => x.ID == pageId) == null)
                    {
                        missingPreview = true;
                        break;
                    }
                }

                if (!missingPreview)
                {
                    cleanedDocuments.Add(document);
                }
            }
            return cleanedDocuments;
        }
        #endregion

        #region ----- private fields ---------------------------------------------
        private readonly IRepository repository;
        #endregion
    }
}
