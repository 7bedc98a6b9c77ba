/*
 * A view model that keeps the list of document previews for scanned documents and keeps that list
 * in step with a persistence model. It loads saved documents and thumbnails, adds a preview when a
 * new scan starts, and routes each incoming thumbnail to the right preview. It also handles each
 * preview's delete, rotate, split, undo, selection and upload events. Every change to the bound
 * collection is sent to the thread that built the instance. After removals, splits and undos,
 * document ordinals are renumbered to match list positions, and that order is what gets saved.
 * Saving does nothing until Initialize has finished, and uploads end either in the build action
 * passed to the constructor or in removal of an empty preview.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl
{
    /// <summary>
    /// Cross-thread calls depend on Dispatcher.FromThread finding a dispatcher for the thread that
    /// ran the constructor, so instances are expected to be created on a thread that has one.
    /// </summary>
    public class PreviewSectionControlVM : ViewModelBase, IPreviewSectionControlVM
    {
        #region Private Fields
        /// <summary>
        /// Held while a thumbnail is routed into a preview and while empty previews are swept, so
        /// those two operations never interleave.
        /// </summary>
        private readonly object lockObject = new object();
        /// <summary>
        /// The thread that ran the constructor, which InvokeSyncFromCorrectThread compares against
        /// to decide whether to marshal.
        /// </summary>
        private readonly Thread constructorThread;
        private readonly IPreviewSectionControlM model;
        /// <summary>
        /// Stays false until Initialize has loaded the stored documents, so a save requested
        /// earlier cannot replace the stored list with an empty or partial one.
        /// </summary>
        private bool documentsCanBePersisted;
        /// <summary>
        /// Previews bound to the view: a newly scanned document is inserted at the front, while
        /// loaded documents are appended in saved ordinal order.
        /// </summary>
        private ObservableCollection<DocumentPreviewControlVM> availableDocumentPreviewVMs = new ObservableCollection<DocumentPreviewControlVM>();
        /// <summary>
        /// Receives the document model when an upload is initiated for a preview that has at least
        /// one page.
        /// </summary>
        private readonly Action<DocumentM> documentBuildAction;
        private int selectedDocumentIndex;
        #endregion

        #region Public Properties

        public IFrameworkFacade FrameworkFacade { get; set; }

        public string DocumentsCaption
        {
            // The resource text is shown upper-cased.
            get { return Resources.DocumentsCaption.ToUpper(); }
        }

        public ObservableCollection<DocumentPreviewControlVM> AvailableDocumentPreviewVMs
        {
            get { return availableDocumentPreviewVMs; }
            // Both visibility flags depend on the collection's count, so they are re-raised
            // whenever the collection is replaced.
            set
            {
                availableDocumentPreviewVMs = value;
                OnPropertyChanged("AvailableDocumentPreviewVMs");
                OnPropertyChanged("ShowDocumentList");
                OnPropertyChanged("ShowUserInformation");
            }
        }

        public bool ShowDocumentList
        {
            // Both this and ShowUserInformation are false while loading; once initialized, exactly
            // one of them is true, depending on whether any preview exists.
            get { return this.InitializationFinished && this.AvailableDocumentPreviewVMs.Count > 0; }
        }

        public bool ShowUserInformation
        {
            get { return this.InitializationFinished && this.AvailableDocumentPreviewVMs.Count == 0; }
        }

        private bool InitializationFinished { get; set; }

        #endregion

        #region Public Events

        /// <summary>
        /// Events start with an empty handler so they can be raised without a null check when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler OnAddPages = (s, e) => { };

        public event EventHandler OnReady = (s, e) => { };
        #endregion

        #region Constructor
        /// <summary>
        /// Uses the default PreviewSectionControlM as persistence model.
        /// </summary>
        public PreviewSectionControlVM(Action<DocumentM> documentBuildAction)
            : this(new PreviewSectionControlM(), documentBuildAction)
        {
        }
        /// <summary>
        /// Must run on the UI thread, because that thread becomes the marshalling target for all
        /// later collection changes.
        /// </summary>
        public PreviewSectionControlVM(IPreviewSectionControlM model, Action<DocumentM> documentBuildAction)
        {
            this.constructorThread = Thread.CurrentThread;
            this.documentBuildAction = documentBuildAction;
            this.model = model;
            this.InitializationFinished = false;
        }

        #endregion

        /// <summary>
        /// Loads the settings on the calling thread, then builds the previews on the UI thread and
        /// raises OnReady there; persistence is enabled only after that synchronous invoke has
        /// returned.
        /// </summary>
        public void Initialize()
        {
            var persistedDocumentSettings = this.model.Load();
            this.InvokeSyncFromCorrectThread(() =>
                {
                    this.AvailableDocumentPreviewVMs.Clear();
                    // Sorting by ordinal makes list position match the saved order; for example,
                    // documents stored with ordinals 2, 0, 1 are appended as 0, 1, 2.
                    foreach (var doc in persistedDocumentSettings.Documents.OrderBy(doc => doc.Ordinal))
                    {
                        this.AddSingleDocument(doc, persistedDocumentSettings.Thumbnails);
                    }
                    this.InitializationFinished = true;
                    // AddSingleDocument does not set the upload flag, so upload is enabled here
                    // for every loaded preview.
                    this.ChangeUploadForAllDocuments(true);
                    this.OnPropertyChanged("ShowDocumentList");
                    this.OnPropertyChanged("ShowUserInformation");
                    this.OnReady(this, EventArgs.Empty);
                });
            this.documentsCanBePersisted = true;
        }

        /// <summary>
        /// RetrieveAllDocumentMs renumbers before the filter runs, so saved ordinals can have gaps:
        /// with a secure document at position 0 and another at position 1, only the second is
        /// saved, with ordinal 1. The OrderBy in Initialize still restores the right order.
        /// </summary>
        public void PersistCurrentState()
        {
            if (this.documentsCanBePersisted)
            {
                var documents = this.RetrieveAllDocumentMs();
                var documentWithStateToBePersisted = new PersistableDocumentSettings()
                    {
                        Documents = documents.Where(x => !x.IsSecureDocument).ToList(),
                    };
                this.model.Save(documentWithStateToBePersisted);
            }
        }

        /// <summary>
        /// Retrieve a value indication whether this model has an open document preview.
        /// Such a document preview is available when the document was just scanned, but it has not been loaded to the workflow module.
        /// A document is not considered to have an open document preview when the users viewed the document it base representation.
        /// </summary>
        public bool AnyDocumentHasOpenDocumentPreview
        {
            get
            {
                // True as soon as at least one preview reports an open document preview.
                return this.AvailableDocumentPreviewVMs.Where(x => x.HasOpenDocumentPreview).Count() > 0;
            }
        }

        public void ChangeScanningIsPossibleForAllDocuments(bool enable)
        {
            this.InvokeSyncFromCorrectThread(() =>
                {
                    foreach (var control in this.AvailableDocumentPreviewVMs)
                    {
                        // Scanning is only turned on for previews that are not processing; with
                        // enable true, a processing preview still gets false.
                        var isScanningPossible = enable && !control.IsProcessing;
                        control.IsScanningPossible = isScanningPossible;
                    }
                    // Raised although the collection reference is unchanged, so bindings on the
                    // collection re-read it.
                    this.OnPropertyChanged("AvailableDocumentPreviewVMs");
                });
        }

        public void ChangeUploadForAllDocuments(bool enable)
        {
            this.InvokeSyncFromCorrectThread(() =>
                {
                    foreach (var control in this.AvailableDocumentPreviewVMs)
                    {
                        control.CanUploadDocument = enable;
                    }
                    this.OnPropertyChanged("AvailableDocumentPreviewVMs");
                });
        }

        /// <summary>
        /// Creates a fully disabled preview for a document that is about to be scanned;
        /// SetViewState enables it later. Its ordinal is the count before insertion while its
        /// position is 0, so with two existing previews it gets ordinal 2 at index 0 until the next
        /// renumbering.
        /// </summary>
        public Guid CreateNewDocumentPreview(DocumentM document)
        {
            DocumentPreviewControlVM previewControl = null;

            this.InvokeSyncFromCorrectThread(() =>
                {
                    document.Ordinal = this.AvailableDocumentPreviewVMs.Count;
                    previewControl = new DocumentPreviewControlVM(document);
                    previewControl.CanUploadDocument = false;
                    previewControl.CanAddPages = false;
                    previewControl.IsScanningPossible = false;
                    previewControl.IsEnabled = false;

                    previewControl.FrameworkFacade = this.FrameworkFacade;
                    WireUpEventsForVM(previewControl);

                    this.AvailableDocumentPreviewVMs.Insert(0, previewControl);

                    this.OnPropertyChanged("ShowDocumentList");
                    this.OnPropertyChanged("ShowUserInformation");
                });

            // Invoke is synchronous, so previewControl has been assigned by the time this line
            // runs.
            return previewControl.Model.ID;
        }

        /// <summary>
        /// Rebuilds a preview from saved data and appends it at the end, marking it processing if
        /// the saved document was still in progress.
        /// </summary>
        private void AddSingleDocument(DocumentM document, IEnumerable<Thumbnail> persistedPages)
        {
            // The join keeps the order of the document's page IDs and skips any ID with no saved
            // thumbnail.
            var pagesOfDocument = document.PageIDs.Join(persistedPages, pageId => pageId, page => page.Id, (pageId, page) => page);
            var previewControl = new DocumentPreviewControlVM(document, pagesOfDocument.ToList());
            previewControl.IsEnabled = true;
            previewControl.FrameworkFacade = this.FrameworkFacade;
            previewControl.IsProcessing = document.IsInProgress;
            WireUpEventsForVM(previewControl);

            this.AvailableDocumentPreviewVMs.Add(previewControl);

            this.OnPropertyChanged("AvailableDocumentPreviewVMs");
            this.OnPropertyChanged("ShowDocumentList");
            this.OnPropertyChanged("ShowUserInformation");
        }

        /// <summary>
        /// Routes a thumbnail either to the preview with the given ID or, when the ID is empty, to
        /// a preview that already lists that page; unmatched thumbnails are ignored.
        /// </summary>
        public void AddPageToDocumentPreview(Guid controlId, Thumbnail thumbnail)
        {
            {
                Action action = () =>
                    {
                        if (controlId == Guid.Empty)
                        {
                            // control id can be still empty if this image is from the first scanning process and the image is shown in the first 
                            // screen. Check if such an image is shown and then update this page in that control.
                            var control = this.availableDocumentPreviewVMs.FirstOrDefault(x => x.Model.PageIDs.Contains(thumbnail.Id));
                            if (control != null)
                            {
                                control.UpdatePageInPreviewModel(thumbnail);
                                return;
                            }
                        }
                        else
                        {
                            // A non-empty ID adds the thumbnail as a new page of the matching
                            // preview.
                            var control = this.availableDocumentPreviewVMs.FirstOrDefault(x => x.Model.ID == controlId);
                            if (control != null)
                            {
                                control.AddPageToPreview(thumbnail);
                            }
                        }
                    };
                // The routing runs on the UI thread while holding the lock shared with
                // RemoveEmptyPreviews.
                this.InvokeSyncFromCorrectThread(() =>
                    {
                        lock (this.lockObject)
                        {
                            action();
                        }
                    });
            }
        }

        /// <summary>
        /// Marks the preview as processing, then either passes its model to the build action or
        /// removes it when it has no pages; an unknown ID does nothing.
        /// </summary>
        public void InitiateCreateAndUpload(Guid controlId)
        {
            this.InvokeSyncFromCorrectThread(() =>
            {
                var control = this.availableDocumentPreviewVMs.FirstOrDefault(x => x.Model.ID == controlId);
                if (control == null)
                {
                    return;
                }
                control.IsProcessing = true;
                if (control.Model.PageIDs.Count > 0)
                {
                    this.documentBuildAction(control.Model);
                }
                else
                {
                    this.RemoveDocumentPreview(control);
                }
            });
        }

        /// <summary>
        /// A zero delay starts immediately; otherwise the ID, delay, check-box getter and
        /// InitiateCreateAndUpload are handed to an AutoUploadTimer.
        /// </summary>
        public void StartUploadOfDocument(Guid controlId, Func<bool> getCheckBoxValue, int delayInSeconds)
        {
            if (delayInSeconds == 0)
            {
                this.InitiateCreateAndUpload(controlId);
                return;
            }
            new AutoUploadTimer(getCheckBoxValue, this.InitiateCreateAndUpload, controlId, delayInSeconds);
        }

        public List<Thumbnail> RetrieveAllPages()
        {
            // Flattens every preview's thumbnails in list order, and within each preview in page
            // order.
            return this.AvailableDocumentPreviewVMs.SelectMany(x => x.PagePreviews.Select(y => y.Model)).ToList();
        }

        /// <summary>
        /// Besides returning the models, this renumbers their ordinals in place to their current
        /// list positions.
        /// </summary>
        public List<DocumentM> RetrieveAllDocumentMs()
        {
            var documents = this.AvailableDocumentPreviewVMs.Select(x => x.Model).ToList();
            UpdateDocumentOrdinals(documents);
            return documents;
        }

        /// <summary>
        /// Assigns ordinals by position; three models become 0, 1 and 2.
        /// </summary>
        private static void UpdateDocumentOrdinals(List<DocumentM> documents)
        {
            int i = 0;
            documents.ForEach(x =>
            {
                x.Ordinal = i;
                i++;
            });
        }

        /// <summary>
        /// Called for every preview this class creates: new, loaded, or split off.
        /// </summary>
        private void WireUpEventsForVM(DocumentPreviewControlVM control)
        {
            control.OnUpload += this.previewControlVM_Upload;
            control.OnLastItemRemoved += this.previewControlVM_OnLastItemRemoved;
            control.OnDeletePage += this.previewControlVM_OnDeletePage;
            control.OnRotatePage += this.previewControlVM_OnRotatePages;
            control.OnDeleteDocument += this.previewControlVM_OnDeleteDocument;
            control.OnSplitDocument += this.previewControlVM_OnSplitDocument;
            control.OnItemSelected += this.control_OnItemSelected;
            control.OnUndoLastItemRemoved += this.control_OnUndoLastItemRemoved;
            control.OnAddPagesClicked += this.control_OnAddPages;
        }

        /// <summary>
        /// Runs the action inline when already on the constructor thread and otherwise blocks on
        /// that thread's dispatcher; nested calls, such as InitiateCreateAndUpload removing a
        /// preview, therefore run inline.
        /// </summary>
        private void InvokeSyncFromCorrectThread(Action action)
        {
            if (this.constructorThread != Thread.CurrentThread)
            {
                Dispatcher.FromThread(this.constructorThread).Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Removes the preview, deletes the stored thumbnails of its pages, then saves, so the
        /// stored list no longer contains the document.
        /// </summary>
        private void previewControlVM_OnDeleteDocument(DocumentPreviewControlVM sender)
        {
            this.InvokeSyncFromCorrectThread(() =>
            {
                this.RemoveDocumentPreview(sender);
                this.model.Delete(sender.PagePreviews.Select(x => x.Model.Id));
                this.PersistCurrentState();
            });
        }

        /// <summary>
        /// Not marshalled: it only deletes the listed thumbnails from the model and saves the
        /// document list.
        /// </summary>
        private void previewControlVM_OnDeletePage(DocumentPreviewControlVM sender, DeletionEventArgs args)
        {
            this.model.Delete(args.ThumbnailsToBeDeleted);
            this.PersistCurrentState();
        }

        /// <summary>
        /// Locks the preview and shows a wait cursor while the model rotates the pages. A failure
        /// is logged as a warning and not rethrown. The finally block always re-enables the preview
        /// and its upload and resets the cursor, then tells the page item it was rotated.
        /// </summary>
        private async void previewControlVM_OnRotatePages(object sender, RotateEventArgs args)
        {
            var pageSender = sender as DocumentPreviewControlVM;
            try
            {
                pageSender.IsEnabled = false;
                pageSender.CanUploadDocument = false;
                this.FrameworkFacade.SwitchMouseCursor(Cursors.Wait);

                await this.model.Rotate(args.ThumbnailsToBeRotated, args.Rotation);
            }
            catch (Exception exception)
            {
                logger.Warning("Rotating a scanned page failed.", exception);
            }
            finally
            {
                pageSender.IsEnabled = true;
                pageSender.CanUploadDocument = true;
                this.FrameworkFacade.SwitchMouseCursor(null);
                if (args.PageItemControlVM != null)
                {
                    args.PageItemControlVM.OnPageRotated(args);
                }
            }
        }

        private void previewControlVM_Upload(DocumentPreviewControlVM sender, UploadEventArgs e)
        {
            this.InvokeSyncFromCorrectThread(() =>
                {
                    // Since we need to be async here, check if this control is contained before calling the build
                    // action. Another thread could have already removed this control.
                    if (this.AvailableDocumentPreviewVMs.Contains(sender))
                    {
                        this.InitiateCreateAndUpload(sender.Model.ID);
                    }
                });
        }

        /// <summary>
        /// The removed preview object is kept by the sender, which lets an undo reinsert it.
        /// </summary>
        private void previewControlVM_OnLastItemRemoved(DocumentPreviewControlVM sender)
        {
            this.RemoveDocumentPreview(sender);
        }

        private void control_OnUndoLastItemRemoved(DocumentPreviewControlVM sender)
        {
            this.InvokeSyncFromCorrectThread(() =>
            {
                if (sender == null)
                {
                    return;
                }
                // Reinserts at the ordinal the model had before removal; for example, removing B
                // from A, B, C leaves A, C, and undo puts B back at index 1, after which all three
                // are renumbered 0, 1, 2.
                this.AvailableDocumentPreviewVMs.Insert(sender.Model.Ordinal, sender);
                var documents = this.AvailableDocumentPreviewVMs.Select(x => x.Model).ToList();
                UpdateDocumentOrdinals(documents);

                this.OnPropertyChanged("ShowDocumentList");
                this.OnPropertyChanged("ShowUserInformation");
            });
        }

        /// <summary>
        /// Splits a document at a page ordinal. Pages at or after the cutoff move into a new
        /// document that copies the configuration, target system and certificate, and the new
        /// preview sits right after the old one. With pages 0 to 4 and cutoff 3, the old preview
        /// keeps 0 to 2 and the new one gets 3 and 4.
        /// </summary>
        private void previewControlVM_OnSplitDocument(DocumentPreviewControlVM oldPreviewControl, SplitDocumentEventArgs e)
        {
            this.InvokeSyncFromCorrectThread(() =>
                {
                    var pagesToBeRemoved = oldPreviewControl.RemovePagesWithOrdinalHigherOrEqual(e.CutOffOrdinal);
                    // at least one page must be deleted from the old preview to be able to create a new preview
                    if (pagesToBeRemoved == null || pagesToBeRemoved.Count() == 0)
                    {
                        return;
                    }

                    var newDocumentModel = new DocumentM
                                               {
                                                   UsedConfigurationId = oldPreviewControl.Model.UsedConfigurationId,
                                                   UsedConfigurationName = oldPreviewControl.Model.UsedConfigurationName,
                                                   TargetSystemId = oldPreviewControl.Model.TargetSystemId,
                                                   Certificate = oldPreviewControl.Model.Certificate
                                               };
                    // The new preview is enabled with upload allowed, unlike a preview created for
                    // a fresh scan.
                    var newPreviewControl = new DocumentPreviewControlVM(newDocumentModel)
                                                {
                                                    CanUploadDocument = true,
                                                    IsEnabled = true,
                                                    FrameworkFacade = this.FrameworkFacade
                                                };

                    WireUpEventsForVM(newPreviewControl);
                    newPreviewControl.AddPagesToPreview(pagesToBeRemoved);

                    var oldControlIndex = this.AvailableDocumentPreviewVMs.IndexOf(oldPreviewControl);
                    this.AvailableDocumentPreviewVMs.Insert(oldControlIndex + 1, newPreviewControl);

                    var documents = this.AvailableDocumentPreviewVMs.Select(x => x.Model).ToList();
                    UpdateDocumentOrdinals(documents);
                    // When a document view is open, its event handlers move to the new preview,
                    // the view drops pages before the cutoff, and selection moves to the new
                    // preview.
                    if (e.DocumentViewControlVM != null)
                    {
                        oldPreviewControl.DetachDocumentViewEventHandlers();
                        newPreviewControl.AttachDocumentViewEventHandlers(e.DocumentViewControlVM);
                        e.DocumentViewControlVM.RemovePagesBefore(e.CutOffOrdinal);
                        this.SelectedDocumentIndex = oldControlIndex + 1;
                    }
                });
        }

        /// <summary>
        /// Index of the selected preview in the list; a split moves it to the newly created
        /// preview.
        /// </summary>
        public int SelectedDocumentIndex
        {
            get
            {
                return this.selectedDocumentIndex;
            }
            set
            {
                this.selectedDocumentIndex = value;
                this.OnPropertyChanged("SelectedDocumentIndex");
            }
        }

        private void control_OnAddPages(DocumentPreviewControlVM sender)
        {
            // Re-raised with the clicked preview as sender, so the subscriber knows which document
            // gets the pages.
            this.OnAddPages(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The preview that raised the most recent selection event; used to clear its selection
        /// when another preview raises one.
        /// </summary>
        DocumentPreviewControlVM controlWithLastSelectionEvent = null;

        /// <summary>
        /// When selection moves to a different preview, every page of the previously selected
        /// preview is deselected, so selections never span two documents.
        /// </summary>
        private void control_OnItemSelected(DocumentPreviewControlVM sender)
        {
            if (controlWithLastSelectionEvent != null &&
                !object.ReferenceEquals(sender, controlWithLastSelectionEvent))
            {
                // reset all page item selections in last preview control
                foreach (var page in controlWithLastSelectionEvent.PagePreviews.ToArray())
                {
                    page.IsSelected = false;
                }
            }
            this.controlWithLastSelectionEvent = sender;
        }

        /// <summary>
        /// Maps a scanning state to flags for the target preview and the others; it is not
        /// marshalled, and a state not listed leaves everything unchanged.
        /// </summary>
        public void SetViewState(Guid id, DocumentPreviewState state, bool autoSplit, bool autoUpload)
        {
            logger.Debug(
                "Changing preview state of document {0} with current preview state {1}",
                id,
                Enum.GetName(typeof (DocumentPreviewState), state));
            switch (state)
            {
                case DocumentPreviewState.Scanning:
                    {
                        this.SetStateOfControl(id, DocumentState.Disabled);
                        this.SetStateOfOtherControls(id, DocumentState.EnableUpload);
                        break;
                    }

                // With auto upload the target stays disabled like during scanning; without it the
                // target is enabled with upload but no add-pages, since EnableAddPages is not set.
                case DocumentPreviewState.ScanningFinished:
                    {
                        if (autoUpload)
                        {
                            this.SetStateOfControl(id, DocumentState.Disabled);
                            this.SetStateOfOtherControls(id, DocumentState.EnableUpload);
                            break;
                        }
                        this.SetStateOfControl(id, DocumentState.Enabled | DocumentState.EnableUpload);
                        this.SetStateOfOtherControls(id, DocumentState.EnableUpload);
                        break;
                    }

                // Only valid with an empty ID, so every preview with a non-empty ID gets enabled
                // with upload allowed.
                case DocumentPreviewState.SwitchAutoUploadOff:
                    {
                        if (id != Guid.Empty)
                        {
                            throw new NotSupportedException("Id has to be Guid.Empty, otherwise it makes no sense.");
                        }
                        this.SetStateOfOtherControls(id, DocumentState.Enabled | DocumentState.EnableUpload);
                        break;
                    }

                case DocumentPreviewState.SwitchAutoUploadOffWhileScanning:
                    {
                        this.SetStateOfOtherControls(id, DocumentState.Enabled | DocumentState.EnableUpload);
                        break;
                    }

                // After an error the target is fully enabled, including adding pages, so the user
                // can rescan or upload.
                case DocumentPreviewState.Error:
                    {
                        SetStateOfControl(id, DocumentState.Enabled | DocumentState.EnableUpload | DocumentState.EnableAddPages);
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the processing mark and sets three properties from the flags. For example,
        /// Enabled | EnableUpload (value 3) gives enabled true, scanning false and upload true. An
        /// unknown ID changes nothing.
        /// </summary>
        private void SetStateOfControl(Guid id, DocumentState state)
        {
            var control = this.availableDocumentPreviewVMs.FirstOrDefault(x => x.Model.ID == id);
            if (control != null)
            {
                logger.Debug("Set state of current document {0} to {1}", id, Enum.GetName(typeof(DocumentState), state));
                if (control.IsProcessing)
                {
                    control.IsProcessing = false;
                }
                control.IsEnabled = (state & DocumentState.Enabled) == DocumentState.Enabled;
                control.IsScanningPossible = (state & DocumentState.EnableAddPages) == DocumentState.EnableAddPages;
                control.CanUploadDocument = (state & DocumentState.EnableUpload) == DocumentState.EnableUpload;
            }
        }

        /// <summary>
        /// Can enable other previews but never disables them. Upload is only changed on previews
        /// that are enabled and not processing; with state EnableUpload (2), a disabled preview
        /// keeps its upload flag.
        /// </summary>
        private void SetStateOfOtherControls(Guid id, DocumentState state)
        {
            bool enable = (state & DocumentState.Enabled) == DocumentState.Enabled;
            logger.Debug("Set state of other documents than {0} to {1}", id, state);
            foreach (var control in this.availableDocumentPreviewVMs)
            {
                if (control.Model.ID != id)
                {
                    if (enable)
                    {
                        logger.Debug("Set state of current document {0} to {1}", control.Model.ID, enable);
                        control.IsEnabled = true;
                    }
                    if (!control.IsProcessing && control.IsEnabled)
                    {
                        var canUploadDocument = (state & DocumentState.EnableUpload) == DocumentState.EnableUpload;
                        logger.Debug("Change state of button upload for current document {0} to {1}", control.Model.ID, canUploadDocument);
                        control.CanUploadDocument = canUploadDocument;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the preview whose model has this ID, if any.
        /// </summary>
        public void RemoveDocumentPreview(Guid id)
        {
            DocumentPreviewControlVM control =
                this.availableDocumentPreviewVMs.FirstOrDefault(x => x.Model.ID == id);
            if (control != null)
            {
                this.RemoveDocumentPreview(control);
            }
        }

        /// <summary>
        /// After removal the remaining models are renumbered by position and both visibility flags
        /// are re-raised.
        /// </summary>
        private void RemoveDocumentPreview(DocumentPreviewControlVM control)
        {
            this.InvokeSyncFromCorrectThread(() =>
                {
                    this.AvailableDocumentPreviewVMs.Remove(control);
                    var documents = this.AvailableDocumentPreviewVMs.Select(x => x.Model).ToList();
                    UpdateDocumentOrdinals(documents);

                    this.OnPropertyChanged("ShowDocumentList");
                    this.OnPropertyChanged("ShowUserInformation");
                });
        }

        public void RemoveEmptyPreviews()
        {
            this.InvokeSyncFromCorrectThread(() =>
            {
            lock (this.lockObject)
            {
                // The empty previews are copied to a list first, because removing them while
                // enumerating the observable collection would throw.
                var previewsWithoutPages =
                    this.availableDocumentPreviewVMs.Where(item => !item.PagePreviews.Any()).
                                                     ToList();
                previewsWithoutPages.ForEach(RemoveDocumentPreview);
            }
            });
        }

        /// <summary>
        /// Bit flags combined with |; Disabled is zero, so it turns off enabled, add-pages and
        /// upload together.
        /// </summary>
        [Flags]
        private enum DocumentState
        {
            Disabled = 0,
            Enabled = 1,
            EnableUpload = 2,
            EnableAddPages = 4
        }
        #region Logging
        /// <summary>
        /// One shared logger for all instances of this view model.
        /// </summary>
        private static readonly ILogger logger = Logger.GetLogger(typeof(PreviewSectionControlVM));
        #endregion

        public delegate void SplitDocumentDelegate(object sender, SplitDocumentEventArgs args);
    }
}
