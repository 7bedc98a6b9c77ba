/*
 * Keeps one document's page thumbnails as PagePreviewVM items in a list whose ordinals always
 * equal their index. Model.PageIDs is updated alongside that list whenever pages are added or
 * removed. Page actions are handed on to the document's own events. Deletion also removes the
 * pages here, while rotation and splitting are only raised. Opening a page preview shows a modal
 * document view window; its delete, rotate and split events are attached while it is open and
 * detached when it closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.UI.Scanner.Commands;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    /// <summary>
    /// One document of the preview section: its page thumbnails in order, and the page actions (preview, delete,
    /// rotate, split) and document actions (upload, add pages, delete) handed on as events to the preview section.
    /// While the document view of a page is open, its actions are handed on the same way.
    /// </summary>
    public class DocumentPreviewControlVM : ViewModelBase
    {
        /// <summary>
        /// Supplies each page's thumbnail image from its image file, or a default one.
        /// </summary>
        private readonly IThumbnailLoader thumbnailLoader = new ThumbnailLoader();
        /// <summary>
        /// Click on each ButtonCommand is wired in the constructor; CanClick is driven by the
        /// properties below.
        /// </summary>
        private readonly ButtonCommand uploadCommand = new ButtonCommand(true);
        private readonly ButtonCommand addPagesCommand = new ButtonCommand(true);
        /// <summary>
        /// The document view whose events are attached; null when none is, so
        /// DetachDocumentViewEventHandlers can return early.
        /// </summary>
        private DocumentViewControlVM documentView;
        /// <summary>
        /// Set only while a document view window is open; the window's Closed handler clears it,
        /// and HasOpenDocumentPreview reads it.
        /// </summary>
        private Window documentViewWindow;
        private bool isEnabled;
        private bool isProcessing;
        private bool isScanningPossible;
        private bool canUploadDocument;
        private bool canAddPages;

        /// <summary>
        /// Every event starts with an empty delegate, so it can be raised without a null check even
        /// when nothing subscribes.
        /// </summary>
        public event UploadEventHandler OnUpload = delegate { };
        public event DocumentPreviewEventHandler OnLastItemRemoved = delegate { };
        public event DeletePageEventHandler OnDeletePage = delegate { };
        public event RotatePageEventHandler OnRotatePage = delegate { };
        public event DocumentPreviewEventHandler OnDeleteDocument = delegate { };
        public event SplitDocumentEventHandler OnSplitDocument = delegate { };
        public event DocumentPreviewEventHandler OnItemSelected = delegate { };
        public event DocumentPreviewEventHandler OnUndoLastItemRemoved = delegate { };
        public event DocumentPreviewEventHandler OnAddPagesClicked = delegate { };
        public event EventHandler<bool> OnPreviewEnabledChanged = delegate { };

        public DocumentPreviewControlVM(DocumentM model)
            : this(model, new List<Thumbnail>())
        {
        }

        public DocumentPreviewControlVM(DocumentM model, List<Thumbnail> pages)
        {
            Model = model;
            PagePreviews = new ObservableCollection<PagePreviewVM>();
            uploadCommand.Click += (s, e) => OnUpload(this, new UploadEventArgs());
            addPagesCommand.Click += (s, e) => OnAddPagesClicked(this);
            // Runs after PagePreviews exists, because AddPageToPreview appends to it.
            AddPagesToPreview(pages);
        }

        public DocumentM Model { get; private set; }

        public ObservableCollection<PagePreviewVM> PagePreviews { get; private set; }

        public List<PagePreviewVM> SelectedItems
        {
            // Builds a new list on each read, so a caller may add to it without touching
            // PagePreviews; PagesToActOn relies on this.
            get { return PagePreviews.Where(x => x.IsSelected).ToList(); }
        }

        public IFrameworkFacade FrameworkFacade { get; set; }

        public DelegateCommand<object> UploadCommand
        {
            get { return uploadCommand.ClickCommand; }
        }

        public DelegateCommand<object> AddPagesCommand
        {
            get { return addPagesCommand.ClickCommand; }
        }

        public bool HasOpenDocumentPreview
        {
            get { return documentViewWindow != null; }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                OnPropertyChanged("IsEnabled");
                // Raised on every set, even when the value does not change.
                OnPreviewEnabledChanged(this, value);
            }
        }

        public bool IsProcessing
        {
            get { return isProcessing; }
            set
            {
                isProcessing = value;
                OnPropertyChanged("IsProcessing");
            }
        }

        public bool IsScanningPossible
        {
            get { return isScanningPossible; }
            set
            {
                isScanningPossible = value;
                // Add pages is clickable only when both flags are true; for example,
                // IsScanningPossible true with CanAddPages false leaves it disabled. The
                // CanAddPages setter applies the same rule.
                addPagesCommand.CanClick = value && canAddPages;
                OnPropertyChanged("IsScanningPossible");
            }
        }

        public bool CanUploadDocument
        {
            get { return canUploadDocument; }
            set
            {
                canUploadDocument = value;
                uploadCommand.CanClick = value;
                OnPropertyChanged("CanUploadDocument");
            }
        }

        public bool CanAddPages
        {
            get { return canAddPages; }
            set
            {
                canAddPages = value;
                addPagesCommand.CanClick = value && isScanningPossible;
                OnPropertyChanged("CanAddPages");
            }
        }

        public void AddPageToPreview(Thumbnail thumbnail)
        {
            var page = new PagePreviewVM(this, thumbnail, thumbnailLoader.GetThumbnailOrDefault(thumbnail.ImageFile));
            page.OnPreview += Page_OnPreview;
            page.OnDeletePage += Page_OnDeletePage;
            // All three rotation events share one handler; the angle arrives in
            // RotateEventArgs.Rotation.
            page.OnRotatePage90 += Page_OnRotatePage;
            page.OnRotatePage180 += Page_OnRotatePage;
            page.OnRotatePage270 += Page_OnRotatePage;
            // These handlers are anonymous, so -= cannot remove them; pages leaving the collection
            // have ClearInvocationLists called instead.
            page.OnDeleteDocument += (s, e) => OnDeleteDocument(this);
            page.OnSplitDocument += (s, e) => OnSplitDocument(this, e);
            page.OnItemSelected += (s, e) => OnItemSelected(this);
            PagePreviews.Add(page);

            // A thumbnail whose Id is already in PageIDs is still shown, but its Id is not added a
            // second time.
            if (!Model.PageIDs.Contains(thumbnail.Id))
            {
                Model.PageIDs.Add(thumbnail.Id);
            }

            // Renumbers every page, so the new page takes ordinal Count-1.
            UpdateOrdinals();
        }

        public void AddPagesToPreview(IEnumerable<Thumbnail> thumbnails)
        {
            foreach (var thumbnail in thumbnails)
            {
                AddPageToPreview(thumbnail);
            }
        }

        /// <summary>
        /// A new thumbnail of a page this document shows (after a rotation) replaces the old one in place.
        /// </summary>
        public void UpdatePageInPreviewModel(Thumbnail thumbnail)
        {
            // Matches by page Id; a thumbnail of a page not in this document is ignored.
            var page = PagePreviews.FirstOrDefault(x => x.Model.Id == thumbnail.Id);
            if (page != null)
            {
                page.Update(thumbnail, thumbnailLoader.GetThumbnailOrDefault(thumbnail.ImageFile));
            }
        }

        /// <summary>
        /// Takes the pages from the cut-off ordinal on out of this document and returns them.
        /// </summary>
        public IEnumerable<Thumbnail> RemovePagesWithOrdinalHigherOrEqual(int cutOffOrdinal)
        {
            // Ordinals are 0-based indexes: with 5 pages and cutOffOrdinal 2, ordinals 2, 3 and 4
            // go, leaving 0 and 1. ToList fixes the set before the loop removes items from the
            // collection it was drawn from.
            var removed = PagePreviews.Where(x => x.Ordinal >= cutOffOrdinal).ToList();
            foreach (var page in removed)
            {
                // Handlers are cleared before removal, so a removed page no longer raises events
                // into this document.
                page.ClearInvocationLists();
                PagePreviews.Remove(page);
                Model.PageIDs.Remove(page.Model.Id);
            }

            UpdateOrdinals();
            // Returns the removed pages' thumbnails in their former order.
            return removed.Select(x => x.Model).ToList();
        }

        public void AttachDocumentViewEventHandlers(DocumentViewControlVM documentViewControlVM)
        {
            documentView = documentViewControlVM;
            documentView.OnDeletePage += DocumentView_OnDeletePage;
            documentView.OnRotatePage += DocumentView_OnRotatePage;
            documentView.OnSplitDocument += DocumentView_OnSplitDocument;
        }

        public void DetachDocumentViewEventHandlers()
        {
            if (documentView == null)
            {
                return;
            }

            documentView.OnDeletePage -= DocumentView_OnDeletePage;
            documentView.OnRotatePage -= DocumentView_OnRotatePage;
            documentView.OnSplitDocument -= DocumentView_OnSplitDocument;
            documentView = null;
        }

        private void UpdateOrdinals()
        {
            // Gives each page its index, 0 to Count-1, after any add or remove.
            for (int i = 0; i < PagePreviews.Count; i++)
            {
                PagePreviews[i].Ordinal = i;
            }
        }

        private IEnumerable<Guid> PagesToActOn(PagePreviewVM page)
        {
            // The clicked page is added to the current selection unless already in it; for
            // example, with A and B selected, acting on C gives A, B, C, while acting on A gives
            // A, B.
            var pages = SelectedItems;
            if (!pages.Contains(page))
            {
                pages.Add(page);
            }

            return pages.Select(x => x.Model.Id).ToList();
        }

        private void Page_OnDeletePage(object sender, EventArgs e)
        {
            // Deletion is carried out here before being raised, whereas rotation below is only
            // raised to the listeners.
            DeletePages(PagesToActOn((PagePreviewVM)sender));
        }

        private void Page_OnRotatePage(object sender, RotateEventArgs args)
        {
            OnRotatePage(this, new RotateEventArgs(null, PagesToActOn((PagePreviewVM)sender), args.Rotation));
        }

        private void DeletePages(IEnumerable<Guid> pageIds)
        {
            // Materialized once, so the removal loop and the event see the same Ids.
            var ids = pageIds.ToList();
            foreach (var page in PagePreviews.Where(x => ids.Contains(x.Model.Id)).ToList())
            {
                page.ClearInvocationLists();
                PagePreviews.Remove(page);
                Model.PageIDs.Remove(page.Model.Id);
            }

            UpdateOrdinals();
            // Carries every requested Id, including any not found in this document.
            OnDeletePage(this, new DeletionEventArgs(ids));
            if (PagePreviews.Count == 0)
            {
                // Raised after OnDeletePage, and only when the document has no pages left.
                OnLastItemRemoved(this);
            }
        }

        /// <summary>
        /// Opens the document view at the page, in a window of its own that the framework shows modally.
        /// </summary>
        private void Page_OnPreview(object sender, EventArgs e)
        {
            var page = (PagePreviewVM)sender;
            var view = new DocumentViewControlV();
            documentViewWindow = new Window { Content = view, Title = Model.UsedConfigurationName };
            // The document view gets every current page with its size and opens at the clicked
            // page's Id.
            var pageItems = PagePreviews.Select(x => new PageItem(x.Model, x.Width, x.Height));
            var documentViewVM = new DocumentViewControlVM(pageItems, page.Model.Id, documentViewWindow);
            view.DataContext = documentViewVM;
            // Attached before the window is shown, because ShowDialog does not return until the
            // window closes.
            AttachDocumentViewEventHandlers(documentViewVM);
            // Closing detaches the view's events and clears the window, so HasOpenDocumentPreview
            // turns false again.
            documentViewWindow.Closed += (s, args) =>
            {
                DetachDocumentViewEventHandlers();
                documentViewWindow = null;
            };

            // Without a framework facade, the window is shown with WPF's own ShowDialog.
            if (FrameworkFacade != null)
            {
                FrameworkFacade.ShowModalDialog(documentViewWindow);
            }
            else
            {
                documentViewWindow.ShowDialog();
            }
        }

        private void DocumentView_OnDeletePage(object sender, DeletionEventArgs args)
        {
            // Deletes from the document view go through the same DeletePages, so the list,
            // Model.PageIDs and events change as they do for a thumbnail delete.
            DeletePages(args.ThumbnailsToBeDeleted);
        }

        private void DocumentView_OnRotatePage(object sender, RotateEventArgs args)
        {
            // Passed on unchanged, with this document as sender.
            OnRotatePage(this, args);
        }

        private void DocumentView_OnSplitDocument(object sender, SplitDocumentEventArgs args)
        {
            // Passed on unchanged, like rotation.
            OnSplitDocument(this, args);
        }
    }
}
