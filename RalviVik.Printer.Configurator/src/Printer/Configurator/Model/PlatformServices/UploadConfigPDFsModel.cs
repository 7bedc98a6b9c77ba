/*
 * Uploads a loaded configuration's files in a chain of asynchronous calls, each callback starting
 * the next step. First the sample document goes to the document rendering service; then it is
 * opened on the recognition service, if one was given; then the first overlay with file data goes
 * to the overlay rendering service. One result object is shared by every step and handed to the
 * callback at the end of whichever path is taken. A failure in the sample upload or the
 * recognition open stops the chain with that error. A missing sample document skips straight to
 * the overlay step.
 */
using System;
using System.IO;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Model.PlatformServices
{
    /// <summary>
    /// Model for uploading a loaded configuration's sample document to the document rendering
    /// service and the recognition service, and the first page overlay to the overlay rendering
    /// service.
    /// </summary>
    public class UploadConfigPDFsModel : PlatformExecutionModel
    {
        private Action<UploadConfigPDFsModelResult> callback;
        private IPlatformService docRenderingService;
        private IPlatformService overlayRenderingService;
        private ITextRecognitionService recognitionService;
        private PrinterConfiguration configuration;
        private PrinterGraph printerGraph;
        private UploadConfigPDFsModelResult args = new UploadConfigPDFsModelResult();
        /// <summary>
        /// Kept so the bytes that were uploaded can be passed to the recognition service
        /// afterwards.
        /// </summary>
        private byte[] sampleDocData;

        public UploadConfigPDFsModel(IPlatformService docRenderingService,
            IPlatformService overlayRenderingService,
            ITextRecognitionService recognitionService,
            PrinterConfiguration configuration,
            PrinterGraph printerGraph,
            Action<UploadConfigPDFsModelResult> callback)
        {
            this.docRenderingService = docRenderingService;
            this.overlayRenderingService = overlayRenderingService;
            this.recognitionService = recognitionService;
            this.configuration = configuration;
            this.printerGraph = printerGraph;
            this.callback = callback;
        }

        public void Execute()
        {
            EmbeddedFile sampleDocument = configuration.GetSampleDocument();
            if (sampleDocument == null || sampleDocument.Data == null)
            {
                UploadOverlay();
                return;
            }

            sampleDocData = sampleDocument.Data;
            // True only while the upload is pending; OnSampleDocUploaded clears it whether the
            // upload failed or not.
            configuration.SampleDocumentUploading = true;
            docRenderingService.UploadPdf(new MemoryStream(sampleDocData), long.MaxValue, OnSampleDocUploaded);
        }

        private void OnSampleDocUploaded(DocUploadResult result)
        {
            configuration.SampleDocumentUploading = false;
            if (result.Error != null)
            {
                args.Error = result.Error;
                callback(args);
                return;
            }

            configuration.SampleDocumentUploaded = true;
            // Without a recognition service the open step is skipped and the chain goes on to the
            // overlay.
            if (recognitionService != null)
            {
                recognitionService.OpenPdf(sampleDocData, OnSampleDocOpened);
            }
            else
            {
                UploadOverlay();
            }
        }

        private void OnSampleDocOpened(RecognitionServiceResult result)
        {
            if (result.Error != null)
            {
                args.Error = result.Error;
                callback(args);
                return;
            }

            UploadOverlay();
        }

        private void UploadOverlay()
        {
            // Only the first overlay whose file has data is uploaded; a null graph or overlay list
            // counts as no overlay, and then the callback gets the result with no error set here.
            Overlay overlay = printerGraph != null && printerGraph.Overlays != null
                ? printerGraph.Overlays.FirstOrDefault(o => o.File != null && o.File.Data != null)
                : null;
            if (overlay == null || overlayRenderingService == null)
            {
                callback(args);
                return;
            }

            overlayRenderingService.UploadPdf(new MemoryStream(overlay.File.Data), long.MaxValue, OnOverlayUploaded);
        }

        private void OnOverlayUploaded(DocUploadResult result)
        {
            // As the last step, the overlay's error, or null on success, is copied without a
            // check.
            args.Error = result.Error;
            callback(args);
        }
    }
}
