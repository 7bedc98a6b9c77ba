/*
 * Contract for the view model that manages a set of document previews. Each preview is addressed
 * by the Guid that CreateNewDocumentPreview returns. AddPageToDocumentPreview,
 * InitiateCreateAndUpload, StartUploadOfDocument, RemoveDocumentPreview and SetViewState all take
 * that Guid. DocumentPreviewState lists the states that SetViewState can put a preview into.
 */
using RalviVik.Desktop.Plugins.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl
{
    public enum DocumentPreviewState
    {
        Scanning,
        ScanningFinished,
        SwitchAutoUploadOff,
        SwitchAutoUploadOffWhileScanning,
        Error,
    }

    public interface IPreviewSectionControlVM
    {
        IFrameworkFacade FrameworkFacade { get; set; }
        void Initialize();
        void PersistCurrentState();
        event EventHandler OnReady;

        List<DocumentM> RetrieveAllDocumentMs();

        void ChangeScanningIsPossibleForAllDocuments(bool enable);

        void ChangeUploadForAllDocuments(bool enable);

        Guid CreateNewDocumentPreview(DocumentM document);

        void AddPageToDocumentPreview(Guid controlId, Thumbnail thumbnail);

        void InitiateCreateAndUpload(Guid controlId);

        /// <summary>
        /// Because getCheckBoxValue is a callback rather than a bool, its value can be read at any
        /// time after this call instead of being fixed when the call is made. The delay is given in
        /// seconds.
        /// </summary>
        void StartUploadOfDocument(Guid controlId, Func<bool> getCheckBoxValue, int delayInSeconds);

        ObservableCollection<DocumentPreviewControlVM> AvailableDocumentPreviewVMs { get; set; }

        event EventHandler OnAddPages;
        void RemoveDocumentPreview(Guid id);

        bool AnyDocumentHasOpenDocumentPreview { get; }

        void RemoveEmptyPreviews();

        void SetViewState(Guid id, DocumentPreviewState state, bool autoSplit, bool autoUpload);
    }
}
