/*
 * Connects the scan control, the preview section and the page model through events. One current
 * document id is set when an acquisition starts. Thumbnails, the end of an acquisition and errors
 * that carry no document id of their own are all applied to that document. Setting FrameworkFacade
 * starts the page: it initializes the model, then the preview section, then the scan control. The
 * view state goes from Initializing to Ready, to Scanning when an acquisition starts, to
 * Cancelling on cancel, and back to Ready when the acquisition ends or an error arrives.
 */
using System;
using System.Windows;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.Base;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanControlControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    /// <summary>
    /// The Scanner app's page: the scan control starts and cancels acquisitions with the chosen profile and storage
    /// setting; the pages acquired go as thumbnails into a new document of the preview section (or, for "add pages",
    /// into that document); a document the user uploads (or that auto upload hands on) is built into a PDF and queued
    /// as a job by the model, and leaves the preview section once queued.
    /// </summary>
    public class ScanPreviewPageVM : ViewModelBase
    {
        public enum ViewState
        {
            Initializing,
            Ready,
            Scanning,
            Cancelling
        }

        private static readonly ILogger logger = Logger.GetLogger(typeof(ScanPreviewPageVM));
        private readonly IScanPreviewPageM model;
        private IFrameworkFacade frameworkFacade;
        /// <summary>
        /// Keeps its last value after an acquisition ends. A later error or thumbnail without its
        /// own target therefore lands on the last scanned document.
        /// </summary>
        private Guid currentDocumentId;

        /// <summary>
        /// Uses a new scan control, and lets the other constructor create the preview section.
        /// </summary>
        public ScanPreviewPageVM(IScanPreviewPageM model)
            : this(model, new ScanControlControlVM(), null)
        {
        }

        public ScanPreviewPageVM(IScanPreviewPageM model, IScanControlControlVM scanControlVM, IPreviewSectionControlVM previewSectionVM)
        {
            this.model = model;
            ScanControlVM = scanControlVM;
            // The default preview section is handed model.CreateDocument to call.
            PreviewSectionVM = previewSectionVM ?? new PreviewSectionControlVM(model.CreateDocument);

            // Besides the acquisition-end and error handlers, this is the only place that sets
            // Ready.
            ScanControlVM.OnReady += (s, e) => ScanControlVM.CurrentViewState = ViewState.Ready;
            ScanControlVM.OnAcquisitionStarted += ScanControlVM_OnAcquisitionStarted;
            ScanControlVM.OnAcquisitionCanceled += ScanControlVM_OnAcquisitionCanceled;
            ScanControlVM.OnAutoUploadEnabledChanged += ScanControlVM_OnAutoUploadEnabledChanged;
            // Errors from the scan control and from the model share one handler. Both mark a
            // document as failed and show a message.
            ScanControlVM.OnErrorOccured += Model_ErrorOccured;
            PreviewSectionVM.OnAddPages += PreviewSectionVM_OnAddPages;

            model.ThumbnailImageCreated += Model_ThumbnailImageCreated;
            model.AcquisitionStateChanged += Model_AcquisitionStateChanged;
            model.ErrorOccured += Model_ErrorOccured;
            model.DocumentCreatedAndQueued += Model_DocumentCreatedAndQueued;
        }

        public IScanControlControlVM ScanControlVM { get; private set; }

        public IPreviewSectionControlVM PreviewSectionVM { get; private set; }

        /// <summary>
        /// Setting it initializes the page: its controls need the framework to show their messages.
        /// </summary>
        public IFrameworkFacade FrameworkFacade
        {
            get { return frameworkFacade; }
            set
            {
                frameworkFacade = value;
                ScanControlVM.FrameworkFacade = value;
                PreviewSectionVM.FrameworkFacade = value;
                // Every assignment runs Initialize again, so setting the facade twice initializes
                // twice.
                Initialize();
            }
        }

        private void Initialize()
        {
            // Set first, so the control shows Initializing until something sets Ready.
            ScanControlVM.CurrentViewState = ViewState.Initializing;
            model.Initialize();
            PreviewSectionVM.Initialize();
            // The Task that Initialize returns is not awaited here.
            ScanControlVM.Initialize();
        }

        private void ScanControlVM_OnAcquisitionStarted(object sender, AcquisitioStartedEventArgs args)
        {
            var indexTemplate = args.SelectedIndexTemplate;
            var userConfig = UserConfig.Updater.CurrentUserConfig;
            // TargetSystemId stays null without a user config or a current target system.
            // Certificate is set only when the storage setting has one.
            var document = new DocumentM
            {
                UsedConfigurationId = indexTemplate.ConfigurationId,
                UsedConfigurationName = indexTemplate.Name,
                TargetSystemId = userConfig != null && userConfig.CurrentTargetSystem != null ? userConfig.CurrentTargetSystem.TargetSystemId : null,
                Certificate = indexTemplate.HasCertificate ? indexTemplate.CertificateConfig.Certificate : null
            };

            // The id returned for the new preview becomes the current document that thumbnails are
            // routed to.
            StartAcquisition(PreviewSectionVM.CreateNewDocumentPreview(document), args.SelectedScanTemplate, indexTemplate);
        }

        private void PreviewSectionVM_OnAddPages(object sender, EventArgs e)
        {
            // The sender must be a DocumentPreviewControlVM, or the cast throws. The scan
            // control's current profile and storage setting are used, not the ones the document
            // was first scanned with.
            var document = (DocumentPreviewControlVM)sender;
            StartAcquisition(document.Model.ID, ScanControlVM.SelectedScanTemplate, ScanControlVM.SelectedIndexTemplate);
        }

        private void StartAcquisition(Guid documentId, ScanTemplateM scanTemplate, IndexTemplateM indexTemplate)
        {
            currentDocumentId = documentId;
            // Disabled for every document until Model_AcquisitionStateChanged turns it back on.
            PreviewSectionVM.ChangeScanningIsPossibleForAllDocuments(false);
            PreviewSectionVM.SetViewState(documentId, DocumentPreviewState.Scanning, false, ScanControlVM.AutoUploadEnabled);
            ScanControlVM.CurrentViewState = ViewState.Scanning;
            model.BeginAcquisition(scanTemplate, indexTemplate);
        }

        private void ScanControlVM_OnAcquisitionCanceled(object sender, EventArgs args)
        {
            // Stays Cancelling until the model reports the end of the acquisition or an error.
            ScanControlVM.CurrentViewState = ViewState.Cancelling;
            model.CancelAcquisiton();
        }

        private void ScanControlVM_OnAutoUploadEnabledChanged(object sender, AutoUploadEnabledChangedEventArgs args)
        {
            if (!args.IsAutoUploadEnabled)
            {
                // Switching auto upload off mid-scan targets the document being scanned. Otherwise
                // Guid.Empty is passed together with the plain switch-off state.
                var whileScanning = ScanControlVM.CurrentViewState == ViewState.Scanning;
                PreviewSectionVM.SetViewState(
                    whileScanning ? currentDocumentId : Guid.Empty,
                    whileScanning ? DocumentPreviewState.SwitchAutoUploadOffWhileScanning : DocumentPreviewState.SwitchAutoUploadOff,
                    false,
                    false);
            }

            ScanControlVM.Persist();
        }

        private void Model_ThumbnailImageCreated(object sender, Thumbnail thumbnail)
        {
            // A new thumbnail of a page already shown (after a rotation) replaces it wherever it is.
            PreviewSectionVM.AddPageToDocumentPreview(thumbnail.IsReplacement ? Guid.Empty : currentDocumentId, thumbnail);
        }

        private void Model_AcquisitionStateChanged(object sender, AcquisitionState state)
        {
            logger.Debug("Acquisition of document {0} ended: {1}.", currentDocumentId, state);
            var autoUpload = ScanControlVM.AutoUploadEnabled;
            // The acquisition counts as ended for both Completed and Canceled.
            PreviewSectionVM.SetViewState(currentDocumentId, DocumentPreviewState.ScanningFinished, false, autoUpload);
            // Empty previews are removed only after the scanned document has left the Scanning
            // state. The layout is then saved.
            PreviewSectionVM.RemoveEmptyPreviews();
            PreviewSectionVM.ChangeScanningIsPossibleForAllDocuments(true);
            PreviewSectionVM.PersistCurrentState();
            ScanControlVM.CurrentViewState = ViewState.Ready;

            // Auto upload starts only after a Completed acquisition; on Canceled, the pages just
            // stay in the preview.
            if (state == AcquisitionState.Completed && autoUpload)
            {
                // The callback rereads AutoUploadEnabled, so the upload can see the switch being
                // turned off after it has started.
                PreviewSectionVM.StartUploadOfDocument(currentDocumentId, () => ScanControlVM.AutoUploadEnabled, 0);
            }
        }

        private void Model_ErrorOccured(object sender, ErrorEventArgs args)
        {
            logger.Warning("Scanning failed.", args.Exception);
            // An error that names its document marks that document. Otherwise the current one is
            // marked: an error with DocumentId Guid.Empty during a scan of document D marks D.
            var documentId = args.DocumentId != Guid.Empty ? args.DocumentId : currentDocumentId;
            PreviewSectionVM.SetViewState(documentId, DocumentPreviewState.Error, false, false);
            ScanControlVM.CurrentViewState = ViewState.Ready;
            // Before FrameworkFacade is set, errors are only logged and shown in the preview.
            if (FrameworkFacade != null)
            {
                FrameworkFacade.Show(MessageBoxImage.Error, args.Exception.Message, Resources.MessageBoxTitle);
            }
        }

        private void Model_DocumentCreatedAndQueued(object sender, Guid documentId)
        {
            // A queued document leaves the preview, and the saved state is updated right away.
            PreviewSectionVM.RemoveDocumentPreview(documentId);
            PreviewSectionVM.PersistCurrentState();
        }
    }
}
