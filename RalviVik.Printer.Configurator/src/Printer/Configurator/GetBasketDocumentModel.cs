/*
 * Loads one basket document through the platform service, checks it against size and page limits,
 * uploads it for rendering, and then renders a thumbnail and one full page. The chain runs from
 * Execute to OnGetFirstSectionFinished, then the data download, then OnDocumentUploaded, which
 * starts both renders. OnThumbnailRendered and OnPageRendered each set their own flag, and OnLoad
 * calls the callback only when both flags are true. Any failure along the way stores the error in
 * result and calls the callback at once. Depending on the purpose, the document becomes the
 * configuration's sample document or is written into an overlay of addOverlayActConfig.
 */
namespace RalviVik.Printer.Configurator {
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure;
    using RalviVik.WAFServices.DataContracts.Common;
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using DWP = RalviVik.Platform.Contracts.Model;

    namespace Model.PlatformServices
{

    /// <summary>
    /// Renders a document section and adapts the output depending on the purpose of the document rendering
    /// request.
    /// </summary>
    public class GetBasketDocumentModel : PlatformExecutionModel {
        #region PRIVATE FIELDS

        private Action<GetBasketDocumentResult> callback;
        private IPlatformService renderingService;
        private DWP.Document document;
        private GetBasketDocumentResult result;
        private PrinterConfiguration configuration;
        private PrinterGraph printerGraph;
        private string basketId;
        private string docId;
        /// <summary>
        /// Maximum file size in bytes, compared with the section's FileSize. Zero or less disables
        /// the check.
        /// </summary>
        private long maxDocSize;
        /// <summary>
        /// Maximum page count. Zero or less disables the check.
        /// </summary>
        private int maxDocPageCount;
        private Area thumbnailSize;
        /// <summary>
        /// Downloaded document bytes, kept from the download until OnDocumentUploaded so the
        /// embedded file can carry them.
        /// </summary>
        private byte[] docFileData;
        private string fileName;

        // Used when updating a overlay
        private TargetPages overlayTarget;
        private Overlay overlayItem;
        private AddOverlayActConfig addOverlayActConfig;

        /// <summary>
        /// Page rendered at full size: 0 for overlays, otherwise the printer graph's Index. For
        /// sample documents it is clamped to the document's last page.
        /// </summary>
        private int renderPageIndex;
        /// <summary>
        /// Set by the page render handler. Together with thumbnailRendered it must be true before
        /// OnLoad reports success.
        /// </summary>
        private bool firstPageRendered;
        private bool thumbnailRendered;
        #endregion PRIVATE FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// Shared setup for both public constructors. The file name is taken from the document's
        /// title and is later written into the uploaded file's metadata.
        /// </summary>
        private GetBasketDocumentModel(BasketDocPurpose purpose, IPlatformService renderingService, DWP.Document document, PrinterConfiguration configuration, PrinterGraph printerGraph, string basketId, string docId, long maxDocSize, int maxDocPageCount, Area thumbnailSize) {
            this.result = new GetBasketDocumentResult(purpose, docId, basketId);
            this.renderingService = renderingService;
            this.document = document;
            this.configuration = configuration;
            this.printerGraph = printerGraph;
            this.basketId = basketId;
            this.docId = docId;
            this.maxDocSize = maxDocSize;
            this.maxDocPageCount = maxDocPageCount;
            this.thumbnailSize = thumbnailSize;
            this.fileName = document.Title;
        }

        public GetBasketDocumentModel(BasketDocPurpose purpose, IPlatformService renderingService, DWP.Document document, PrinterConfiguration configuration, PrinterGraph printerGraph, string basketId, string docId, long maxSize, int maxPageCount, Area thumbnailSize, Action<GetBasketDocumentResult> callback)
            : this(purpose, renderingService, document, configuration, printerGraph, basketId, docId, maxSize, maxPageCount, thumbnailSize) {
            // Overlay purposes render the first page. Other purposes start at the graph's Index,
            // or at 0 when no graph is given.
            if (purpose == BasketDocPurpose.Overlay1 || purpose == BasketDocPurpose.Overlay2) {
                this.renderPageIndex = 0;
                if (this.addOverlayActConfig == null)
                    throw new ArgumentException("AddOverlayActConfig cannot be null when GetBasketDocumentModel is created for the purpose of setting an overlay.");
            }
            else if (this.printerGraph == null) {
                this.renderPageIndex = 0;
            }
            else {
                this.renderPageIndex = this.printerGraph.Index;
            }
            
            this.callback = callback;
        }

        /// <summary>
        /// This variant also receives the overlay configuration and target pages.
        /// OnDocumentUploaded and the render handlers need both of these for overlay purposes.
        /// </summary>
        public GetBasketDocumentModel(BasketDocPurpose purpose, IPlatformService renderingService, DWP.Document document, PrinterConfiguration configuration, AddOverlayActConfig addOverlayActConfig, PrinterGraph printerGraph, string basketId, string docId, long maxSize, int maxPageCount, TargetPages overlayTarget, Area thumbnailSize, Action<GetBasketDocumentResult> callback)
            : this(purpose, renderingService, document, configuration, printerGraph, basketId, docId, maxSize, maxPageCount, thumbnailSize) {
            if (purpose == BasketDocPurpose.Overlay1 || purpose == BasketDocPurpose.Overlay2) {
                this.renderPageIndex = 0;
                if (addOverlayActConfig == null)
                    throw new ArgumentException("AddOverlayActConfig cannot be null when GetBasketDocumentModel is created for the purpose of setting an overlay.");
            }
            else {
                // Non-overlay callers must pass a printer graph here, because its Index is read
                // directly.
                this.renderPageIndex = this.printerGraph.Index;
            }
            this.callback = callback;
            this.addOverlayActConfig = addOverlayActConfig;
            this.overlayTarget = overlayTarget;
        }

        #endregion CONSTRUCTORS

        #region METHODS

        public void Execute() {
            // Both flags are reset so that a repeated Execute waits for both new renders before
            // reporting.
            this.firstPageRendered = this.thumbnailRendered = false;
            // Section 0 is requested first. Its metadata drives the size and page checks and
            // supplies the link used for the download.
            this.renderingService.GetDocumentSection(this.document, 0, this.OnGetFirstSectionFinished);
        }

        private void OnLoad() {
            if (this.firstPageRendered && this.thumbnailRendered) {
                this.result.RenderedPageIndex = this.renderPageIndex;
                this.callback(this.result);
            }
        }

        private void OnGetFirstSectionFinished(GetDocSectionResult sectionResult) {
            if (sectionResult.Error != null) {
                this.result.Error = sectionResult.Error;
                this.callback(this.result);
                return;
            }

            // Example: with maxDocSize 1,000,000 and a 1,200,000-byte file, a FileTooBigException
            // carrying both numbers ends the chain before any download.
            if (maxDocSize > 0 && sectionResult.Section.FileSize > maxDocSize) {
                this.result.Error = new FileTooBigException(string.Format("The file is too large. The file size is {0} bytes; the maximum size is {1} bytes.", sectionResult.Section.FileSize, maxDocSize), sectionResult.Section.FileSize, maxDocSize);
                this.callback(this.result);
                return;
            }

            // A reported page count of zero or less passes, as does any count when maxDocPageCount
            // is zero or less. With a limit of 20, a 25-page document fails here.
            if (this.maxDocPageCount > 0 && sectionResult.Section.PageCount > 0 && sectionResult.Section.PageCount > this.maxDocPageCount) {
                    this.result.Error = new DocumentHasTooManyPagesException(string.Format("The document has too many pages. The document has {0} pages; the maximum number of pages is {1}.", sectionResult.Section.PageCount, this.maxDocPageCount), sectionResult.Section.PageCount, this.maxDocPageCount);
                this.callback(this.result);
                return;
            }

            // Download the first section of the doc
            this.renderingService.GetWebBasketDocData(sectionResult.Section.ContentRelationLink, (docDataResult) => {
                if (docDataResult.Error != null) {
                    this.result.Error = docDataResult.Error;
                    this.callback(this.result);
                    return;
                }
                this.docFileData = docDataResult.DocData;
                // SampleDocumentUploading stays true from here until OnDocumentUploaded clears it,
                // whether the upload succeeded or failed.
                if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                    this.configuration.SampleDocumentUploading = true;
                }

                // The bytes are wrapped in a stream and uploaded with a size argument of 10 * 1024
                // * 1024, which is 10,485,760. Processing continues in OnDocumentUploaded.
                var stream = new MemoryStream(docDataResult.DocData);
                //Upload the first section of the doc
                this.renderingService.UploadPdf(stream, 10 * 1024 * 1024, this.OnDocumentUploaded);
            });
        }

        private void OnDocumentUploaded(DocUploadResult uploadResult) {
            if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                // The flag is cleared before the error check, so a failed upload does not leave
                // the sample document marked as uploading.
                this.configuration.SampleDocumentUploading = false;
            }
            if (uploadResult.Error != null) {
                this.result.Error = uploadResult.Error;
                this.callback(this.result);
                return;
            }

            // Builds the embedded file from the downloaded bytes. Its metadata holds the page
            // count reported by the upload, PDF as MIME type, the source app and the document
            // title as file name.
            var embeddedFile = EmbeddedFileFactory.Create();
            embeddedFile.Data = this.docFileData;

            var platformMetaData = DocMetaDataFactory.Create();
            platformMetaData.PageCount = uploadResult.DocInfo.PageCount;
            platformMetaData.PageCountSpecified = true;
            platformMetaData.MimeType = RalviVik.WAFServices.DataContracts.Common.MimeType.PDF;
            platformMetaData.MimeTypeSpecified = true;
            platformMetaData.SourceAppName = uploadResult.DocInfo.DWSourceApp;
            platformMetaData.FileName = this.fileName;

            embeddedFile.MetaData = platformMetaData;
            this.result.DocFile = embeddedFile;

            if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                this.configuration.SampleDocumentUploaded = true;
                // Page sizes are derived from the upload's page infos using 150, the same value
                // passed to the full-page render below.
                var pageSizes = this.ConvertToPageSizes(uploadResult.DocInfo.PageInfos, 150);
                this.configuration.SetAndAdaptToNewSampleDocument(embeddedFile, pageSizes);
            }

            else if (this.result.Purpose == BasketDocPurpose.Overlay1 || this.result.Purpose == BasketDocPurpose.Overlay2) {
                // Reuses the overlay that already targets the same pages, or creates and adds one.
                // A repeated load therefore replaces that overlay's data instead of adding a
                // second overlay.
                this.overlayItem = this.addOverlayActConfig.Overlays.Where(o => o.TargetPages == this.overlayTarget).FirstOrDefault();
                if (this.overlayItem == null) {
                    this.overlayItem = OverlayFactory.Create();
                    this.addOverlayActConfig.Overlays.Add(overlayItem);
                }
                overlayItem.TargetPages = this.overlayTarget;
                overlayItem.File.Data = embeddedFile.Data;
                overlayItem.File.MetaData = embeddedFile.MetaData;
            }

            // The thumbnail render is started before the full-page render. OnLoad waits for both
            // flags no matter which handler finishes first.
            this.renderingService.RenderCurrentPdf(0, this.thumbnailSize, this.OnThumbnailRendered);

            if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                // For sample documents the requested page is clamped to the last page. With a
                // graph index of 4 and a 3-page document, page 2 is rendered.
                int maxPageIndex = platformMetaData.PageCount - 1;
                if (this.renderPageIndex > maxPageIndex) {
                    this.renderPageIndex = maxPageIndex;
                }
            }
            this.renderingService.RenderCurrentPdf(this.renderPageIndex, 150, this.OnPageRendered);
        }

        private void OnPageRendered(MeasuredRendition rendition) {
            if (rendition.Error != null) {
                this.result.Error = rendition.Error;
                this.callback(this.result);
                return;
            }

            // The index comes from the rendition rather than from renderPageIndex, so the image is
            // stored for the page actually rendered.
            var renderedPage = rendition.PageInfo.PageIndex;

            byte[] imageData;
            using (BinaryReader imageReader = new BinaryReader(rendition.Stream)) {
                // The whole stream is read in one call, with its length cast to int for ReadBytes.
                imageData = imageReader.ReadBytes((int)rendition.Stream.Length);
            }
            var img = MeasuredImageBaseFactory.Create();
            img.Data = imageData;
            img.Area.Width = rendition.WidthPx;
            img.Area.Height = rendition.HeightPx;
            var dpi = (uint)rendition.Dpi;
            // FirstPageImage receives whichever page was rendered. For sample documents this may
            // be a later page.
            this.result.FirstPageImage = img;

            if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                this.configuration.SetFaceSampleImage(renderedPage, img, dpi);
            }
            else if (this.result.Purpose == BasketDocPurpose.Overlay1 || this.result.Purpose == BasketDocPurpose.Overlay2) {
                this.overlayItem.Image = img;
                // The bounding box is reset to the image's pixel size at origin 0,0, so a 600 by
                // 800 image gives a 600 by 800 box.
                if (this.overlayItem.BoundingBox == null) {
                    this.overlayItem.BoundingBox = MeasuredRectangleFactory.Create();
                }
                this.overlayItem.BoundingBox.Top = 0;
                this.overlayItem.BoundingBox.Left = 0;
                this.overlayItem.BoundingBox.Height = overlayItem.Image.Area.Height;
                this.overlayItem.BoundingBox.Width = this.overlayItem.Image.Area.Width;
                this.overlayItem.BoundingBox.Unit = LengthUnit.Pixel;
                //need to update the overlay box size after image has been rendered in case it changes
                var overlayNode = this.printerGraph.GetOverlayNode(this.overlayItem);
                if (overlayNode != null) {
                    // The node refresh is posted through Deployment.Current.Dispatcher, so its
                    // property-change notifications are raised on that dispatcher.
                    Deployment.Current.Dispatcher.BeginInvoke(() => { overlayNode.RaiseAllPropertiesChanged(); });
                }
            }



            this.firstPageRendered = true;
            this.OnLoad();
        }

        private void OnThumbnailRendered(Rendition rendition) {
            if (rendition.Error != null) {
                this.result.Error = rendition.Error;
                this.callback(this.result);
                return;
            }
            byte[] thumbnailData;
            using (BinaryReader thumbnailReader = new BinaryReader(rendition.Stream)) {
                thumbnailData = thumbnailReader.ReadBytes((int)rendition.Stream.Length);
            }
            DWImage image = DWImageFactory.Create();
            image.Data = thumbnailData;
            this.result.Thumbnail = image;
            if (this.result.Purpose == BasketDocPurpose.SampleDocument) {
                this.configuration.SetThumbnail(image);
            }
            else if (this.result.Purpose == BasketDocPurpose.Overlay1 || this.result.Purpose == BasketDocPurpose.Overlay2) {
                // For overlay purposes, overlayItem was assigned in OnDocumentUploaded before this
                // render was started, so it is set here.
                overlayItem.Thumbnail = image;
            }

            // A success here clears result.Error before OnLoad checks whether the page render has
            // also finished.
            this.result.Error = null;
            this.thumbnailRendered = true;
            this.OnLoad();
        }

        #endregion METHODS
    }
    }
}
