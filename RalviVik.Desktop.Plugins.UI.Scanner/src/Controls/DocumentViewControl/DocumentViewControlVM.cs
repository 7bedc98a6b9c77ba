/*
 * View model for a window that lists the pages of one scanned document. It wraps each PageItem in
 * a PageItemControlVM that carries its page number and the total count. It also tracks the
 * selected index, and the Up and Down keys on the parent window move that index. Split, rotate and
 * delete requests from the page view models are forwarded through this class's own events, and the
 * affected page is selected first. The modelItems list and the PageItems collection are kept in
 * the same order; deleting pages and removing leading pages change both. When the last page is
 * deleted, the parent window is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using System.Linq;
using System.Collections.ObjectModel;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PageItemControl;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Threading;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Logging;
using RalviVik.Wpf.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl
{
    public class DocumentViewControlVM : ViewModelBase
    {
        private static RalviVik.Desktop.Logging.ILogger logger = RalviVik.Desktop.Logging.Logger.GetLogger(typeof(DocumentViewControlVM));

        #region Delegates

        public delegate void DeletePageDelegate(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.DeletionEventArgs args);
        public delegate void RotateDelegate(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.RotateEventArgs args);
        public delegate void SelectionChangedDelegate(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.SelectionChangedEventArgs args);
        public delegate void SplitDocumentDelegate(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.SplitDocumentEventArgs args);

        #endregion

        #region Properties

        /// <summary>
        /// The parent window that displays the document.
        /// </summary>
        private Window parentWindow;

        /// <summary>
        /// Contains page information ejected by the scanner
        /// </summary>
        private List<PageItem> modelItems;

        /// <summary>
        /// The object that performs all image processing
        /// </summary>
        private readonly IDocumentProducer documentProducer;

        /// <summary>
        /// Selected item in the page list
        /// </summary>
        PageItemControlVM selectedPage;
        public PageItemControlVM SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; }
        }

        /// <summary>
        /// A collection of view models for all of the pages in this document.
        /// </summary>
        ObservableCollection<PageItemControlVM> pageItems;
        public ObservableCollection<PageItemControlVM> PageItems
        {
            get { return pageItems; }
            set
            {
                pageItems = value;
                OnPropertyChanged("PageItems");
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The document producer is the shared instance from DocumentProducerSingletonHolder.
        /// </summary>
        public DocumentViewControlVM(IEnumerable<PageItem> pageItems, Guid selectedID, Window parentWindow)
            : this(pageItems, selectedID, DocumentProducerSingletonHolder.Instance, parentWindow)
        { }

        /// <summary>
        /// modelItems must be filled before InitializePageItems runs, because that method throws
        /// otherwise. parentWindow must be non-null, since its KeyDown event is subscribed.
        /// </summary>
        public DocumentViewControlVM(IEnumerable<PageItem> pageItems, Guid selectedID, IDocumentProducer documentProducer, Window parentWindow)
        {
            this.parentWindow = parentWindow;
            this.documentProducer = documentProducer;

            this.modelItems = new List<PageItem>(pageItems);
            this.InitializePageItems(selectedID);
            this.parentWindow.KeyDown += this.parentWindow_KeyDown;
        }

        /// <summary>
        /// The index is clamped to the page range. Example: with 5 pages, Down at index 4 stays at
        /// 4 and Up at 0 stays at 0. From -1 (no selection), Down goes to 0. Every key press
        /// assigns the property, so selection events fire even when the index does not change.
        /// </summary>
        private void parentWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Down)
            {
                this.SelectedPageIndex = Math.Min(this.modelItems.Count - 1, this.SelectedPageIndex + 1);
            }
            else if(e.Key == Key.Up)
            {
                this.SelectedPageIndex = Math.Max(0, this.SelectedPageIndex - 1);
            }
        }

        #region Selected Page Index

        public event SelectionChangedDelegate OnSelectionChanged;

        private int selectedPageIndex = -1;
        /// <summary>
        /// The setter does no range or equality check; every assignment raises PropertyChanged and
        /// OnSelectionChanged.
        /// </summary>
        public int SelectedPageIndex
        {
            get
            {
                return selectedPageIndex;
            }
            set
            {
                selectedPageIndex = value;
                OnPropertyChanged("SelectedPageIndex");

                if (this.OnSelectionChanged != null)
                {
                    this.OnSelectionChanged(this, new RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.SelectionChangedEventArgs(this.SelectedPageIndex));
                }
            }
        }

        #endregion

        /// <summary>
        /// A fresh view model is built for every page. If no page has selectedPageID (for example
        /// Guid.Empty), the selection is left as it was. SelectedPageIndex is assigned inside the
        /// loop, so OnSelectionChanged fires before PageItems is replaced by the new collection.
        /// </summary>
        private void InitializePageItems(Guid selectedPageID)
        {
            if (modelItems == null)
                throw new ArgumentException("Must set this.modelItems before calling InitializePageItems().");

            var items = new List<PageItem>(modelItems);
            var viewItems = new List<PageItemControlVM>();

            PageItem pageItem;
            PageItemControlVM currentItem = null;

            int totalPageCount = items.Count;

            for(int i = 0; i < items.Count; i++)
            {
                pageItem = items[i];
                currentItem = new PageItemControl.PageItemControlVM(pageItem)
                {
                    PageNumber = i+1,
                    TotalPageCount = totalPageCount,
                };

                currentItem.OnSplitDocument += this.PageItem_OnSplitDocument;
                currentItem.OnRotatePage += this.PageItem_OnRotatePage;
                currentItem.OnDeletePage += this.PageItem_OnDeletePage;
                currentItem.OnDeletePageAnimationCompleted += this.currentItem_OnDeletePageAnimationCompleted;

                viewItems.Add(currentItem);

                // If several pages share the id, the last one becomes the selection.
                if (pageItem.Id == selectedPageID)
                {
                    this.selectedPage = currentItem;
                    this.SelectedPageIndex = i;
                }
            }

            this.PageItems = new System.Collections.ObjectModel.ObservableCollection<PageItemControlVM>(viewItems);
        }

        /// <summary>
        /// TotalPageCount is refreshed on every item because a removal changes it. The item that
        /// ends up first re-raises its split button visibility after its PageNumber becomes 1.
        /// </summary>
        private void RenumberPageItems()
        {
            for(int i = 0; i < this.PageItems.Count; i++)
            {
                this.PageItems[i].TotalPageCount = this.PageItems.Count;
                this.PageItems[i].PageNumber = i + 1;

                if (i == 0)
                {
                    this.PageItems[i].RaiseSplitButtonVisibilityChanged();
                }
            }
        }

        #endregion

        #region Create Preview

        /// <summary>
        /// Asynchronously creates a preview for the given page.
        /// </summary>
        /// <param name="pageId">The id of the page to view</param>
        public Task<BitmapImage> CreatePreview(Guid pageId)
        {
            return this.documentProducer.CreatePreview(pageId);
        }
        #endregion 

        #region Page Split Handling
        public event SplitDocumentDelegate OnSplitDocument;

        /// <summary>
        /// With no subscriber the split request is silently ignored, unlike rotate and delete,
        /// which throw. The event args get a reference back to this view model for the handler.
        /// </summary>
        private void PageItem_OnSplitDocument(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.SplitDocumentEventArgs e)
        {
            if(this.OnSplitDocument != null)
            {
                // We must select the item before we can split a document since this
                // workflow relies on the selected page
                var item = sender as PageItemControlVM;
                this.SelectItem(item.Model.Id);

                e.DocumentViewControlVM = this;
                this.OnSplitDocument(this, e);
            }
        }

        /// <summary>
        /// Example: with 5 pages, index 2 removes the first two models, rebuilds 3 page view models
        /// numbered 1 to 3, and selects index 0. Index 0 removes nothing but still rebuilds and
        /// reselects.
        /// </summary>
        public void RemovePagesBefore(int index)
        {
            if(index < 0 || index >= this.PageItems.Count)
            {
                string message = string.Format("Cannot RemovePagesBefore({0}) because this index is outside the bounds of PageItems.", index);
                throw new ArgumentException(message);
            }

            for(int i = 0; i < index; i++)
            {
                this.modelItems.RemoveAt(0);
            }

            this.InitializePageItems(Guid.Empty);
            this.SelectedPageIndex = 0;
        }

        /// <summary>
        /// If no page has the given id, the current selection is kept.
        /// </summary>
        private void SelectItem(Guid itemGuid)
        {
            // Select the first item in thumbnails collection with the given item guid 
            int index = -1;
            PageItemControlVM item = null;
            for (int i = 0; i < this.PageItems.Count; i++)
            {
                item = this.PageItems[i];
                if (item.Model.Id == itemGuid)
                {
                    index = i;
                    break;
                }
            }

            // If we found a matching item guid, select the matching item
            if (index >= 0)
            {
                this.SelectedPageIndex = index;
            }
        }

        #endregion

        #region Page Rotate Handling
        public event RotateDelegate OnRotatePage;

        /// <summary>
        /// Only the first id in ThumbnailsToBeRotated is selected. An empty list throws when it is
        /// indexed. An id that is not found sets SelectedPageIndex to -1.
        /// </summary>
        private void PageItem_OnRotatePage(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.RotateEventArgs args)
        {
            if (this.OnRotatePage == null)
            {
                throw new NotSupportedException("Page cannot be rotated because no event handler is attached to the OnRotatePage event.");
            }

            int index;
            List<Guid> pageIds = new List<Guid>(args.ThumbnailsToBeRotated);
            this.GetPageItemControlVM(pageIds[0], out index);
            this.SelectedPageIndex = index;

            this.OnRotatePage(this, args);  
        }

        #endregion

        #region Page Deletion Handling

        public event DeletePageDelegate OnDeletePage;

        public bool RunDeletePageAnimation { get; private set; }

        /// <summary>
        /// Deletion takes several steps: confirmation, then the page's own animation, whose
        /// completion event raises OnDeletePage. Answering No does nothing. The page leaves the
        /// lists only when DeletePage is called.
        /// </summary>
        private void PageItem_OnDeletePage(object sender, RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl.DeletionEventArgs args)
        {
            if (this.OnDeletePage == null)
            {
                throw new NotSupportedException("Page cannot be deleted because no event handler is attached to the OnDeletePage event.");
            }

            string deletionMessage = Properties.Resources.ConfirmDeletePage;
            // The confirmation text is passed as the dialog title, and the message is null.
            var result = ShowYesNoDialog(deletionMessage, null);
            if (result == DWDialogResult.Yes)
            {
                PageItemControlVM sendingItem = sender as PageItemControlVM;
                sendingItem.StartDeletePageAnimation(args);
            }
        }

        /// <summary>
        /// OnDeletePage was already checked for a subscriber when the deletion was requested.
        /// </summary>
        private void currentItem_OnDeletePageAnimationCompleted(object sender, DeletionEventArgs args)
        {
            this.OnDeletePage(this, args);
        }

        /// <summary>
        /// Unknown ids are ignored. Example: with 3 pages, deleting index 2 leaves 2 pages and
        /// moves the selection to 1. Deleting index 0 keeps index 0, which now shows the former
        /// second page.
        /// </summary>
        internal void DeletePage(Guid id)
        {
            int index;
            PageItemControlVM item = GetPageItemControlVM(id, out index);
            if (item != null)
            {
                this.modelItems.Remove(item.Model);
                this.PageItems.Remove(item);
                this.RenumberPageItems();

                if (this.PageItems.Count == 0)
                {
                    this.parentWindow.Close();
                }
                else
                {
                    int selectedIndex = index;
                    if (selectedIndex == this.PageItems.Count) selectedIndex--;

                    this.SelectedPageIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// Returns null and sets index to -1 when no page has the id; otherwise it returns the
        /// first match.
        /// </summary>
        private PageItemControlVM GetPageItemControlVM(Guid id, out int index)
        {
            PageItemControlVM item = null;
            index = -1;
            for (int i = 0; i < this.PageItems.Count; i++)
            {
                if (this.PageItems[i].Model.Id == id)
                {
                    index = i;
                    item = this.PageItems[i];
                    break;
                }
            }
            return item;
        }

        #endregion

        #region Dialog Helper

        /// <summary>
        /// ShowDialog blocks until the modal dialog closes; the answer is then read from the
        /// dialog's view model, not from ShowDialog.
        /// </summary>
        private DWDialogResult ShowYesNoDialog(string title, string message)
        {
            var dialogViewModel = new DWDialogVM(DWNotificationType.Information, DWDialogButtons.YesNo, title, message);
            dialogViewModel.YesButtonText = Properties.Resources.MessageBoxDelete_Yes;
            dialogViewModel.NoButtonText = Properties.Resources.MessageBoxDelete_No;
            var dialog = new DWDialog(dialogViewModel)
            {
                Owner = this.parentWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            dialog.ShowDialog();
            return dialogViewModel.DialogResult;
        }

        #endregion

        #region Page Number Visibility

        internal void OnScrollBarEntered(object sender, System.Windows.Input.MouseEventArgs args)
        {
            this.SetPageNumberVisibilities(Visibility.Visible);
        }

        /// <summary>
        /// Hidden keeps the page numbers' layout space, so the list does not shift as the pointer
        /// enters and leaves the scroll bar.
        /// </summary>
        internal void OnScrollBarLeft(object sender, System.Windows.Input.MouseEventArgs args)
        {
            this.SetPageNumberVisibilities(Visibility.Hidden);
        }

        private void SetPageNumberVisibilities(Visibility visibility)
        {
            foreach (var item in this.PageItems)
            {
                item.PageNumberVisibility = visibility;
            }
        }
        #endregion
    }
}
