/*
 * Contracts for the scan preview page's model layer: acquisition from a device, turning previewed
 * documents into queued documents, and index template lookup. IImageAcquisitionM raises device,
 * state, item and error events while it scans. IScanPreviewPageM exposes its own begin and cancel
 * pair, which takes both a scan template and an index template, plus thumbnail and
 * document-created events. IConfigClientFactory builds an asynchronous config client for a target
 * system and license.
 */
using System;
using System.Windows.Interop;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    /// <summary>
    /// This ErrorEventHandler takes a plain object sender and is separate from the same-named
    /// delegate in DocumentPreviewControl.
    /// </summary>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs args);

    public delegate void ItemAcquiredEventHandler(object sender, ItemAcquiredEventArgs args);

    public delegate void RetrievedConnectedDevicesEventHandler(object sender, EventArgs args);

    public interface IConfigClientFactory
    {
        Clients.IAsyncConfigServiceClient Create(TargetSystemId targetSystemId, Jobs.Licenses.LicenseInfo licenseInfo);
    }

    public interface IImageAcquisitionM
    {
        event RetrievedConnectedDevicesEventHandler DevicesRetrieved;
        event EventHandler<AcquisitionState> AcquisitionStateChanged;
        event ItemAcquiredEventHandler ItemAcquired;
        event ErrorEventHandler ErrorOccured;

        void BeginAcquisition(ScanTemplateM template);
        void CancelAcquisition();
    }

    public interface IScanPreviewPageM
    {
        void Initialize();
        void DeInitialize();

        void CreateDocument(DocumentM documentFromPreview);

        event EventHandler<Thumbnail> ThumbnailImageCreated;
        event EventHandler<Guid> DocumentCreatedAndQueued;
        event ErrorEventHandler ErrorOccured;

        void BeginAcquisition(ScanTemplateM scanTemplate, IndexTemplateM indexTemplate);
        void CancelAcquisiton();
        event EventHandler<AcquisitionState> AcquisitionStateChanged;
        IndexTemplateM GetRefreshedIndexTemplateM(TargetSystemId targetSystemId, string configurationName, Guid configurationId);
    }
}
