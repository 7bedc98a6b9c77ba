/*
 * Uploads a PDF and makes it the overlay for one page target in an AddOverlayActConfig, using a
 * chain of three asynchronous service calls. The upload callback copies the file bytes and
 * metadata into the matching Overlay entry. The first render stores a thumbnail. The second render
 * stores the measured page image and a bounding box. Each step starts the next one from its own
 * callback, so the steps run in order and share overlayItem and args. A failing step stops the
 * chain and passes args with that error to the caller's callback; otherwise the callback runs
 * after the last step.
 */
using System;
using System.IO;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows.Threading;
using System.Windows;
using UI = System.Windows;
using RalviVik.Jobs.Config;
using System.Linq;


namespace RalviVik.Printer.Configurator.Model.PlatformServices
{
    /// <summary>
    /// The returned object of the AddOverlayModel.
    /// </summary>
    public class AddOverlayModelResult : RenderingServiceResult
    {
        #region Properties

        /// <summary>
        /// Copied from the constructor argument into the result and returned unchanged; none of the
        /// steps reads it.
        /// </summary>
        public bool ForFirstPage { get; set; }

        #endregion
    }


    /// <summary>
    /// Model for adding an overlay.
    /// </summary>
    public class AddOverlayModel : PlatformExecutionModel
    {
        #region Variables & Properties

        /// <summary>
        /// The File to be uploaded
        /// </summary>
        private FileInfo m_FileInfo;

        /// <summary>
        /// The overlay type for which the Overlay will be defined as.
        /// </summary>
        private TargetPages m_OverlayType;
        /// <summary>
        /// Changed in place: its Overlays list is searched for the target, and a new Overlay is
        /// appended when none matches.
        /// </summary>
        private AddOverlayActConfig m_Config;

        /// <summary>
        /// The callback <Action(AddOverlayModelResult result)> where result is <see cref="AddOverlayModelResult"/>.
        /// </summary>
        private Action<AddOverlayModelResult> Callback;
        private IPlatformService PlatformService;

        /// <summary>
        /// One result object, created in the constructor and reused by every step; whichever step
        /// fails writes its Error here.
        /// </summary>
        private AddOverlayModelResult args;

        /// <summary>
        /// Set in OnPdfUploaded and read by both render callbacks, so those callbacks depend on the
        /// upload step having run first.
        /// </summary>
        private Overlay overlayItem;
        private PrinterGraph printerGraph;

        /// <summary>
        /// Used only by the thumbnail render; the second render call passes no size.
        /// </summary>
        private Area thumbnailSize;

        #endregion


        #region CTor

        /// <summary>
        /// CTor for the AddOverlayModel
        /// </summary>
        public AddOverlayModel(IPlatformService platform, FileInfo fileInfo, TargetPages overlayType, 
			AddOverlayActConfig config, PrinterGraph printerGraph, Area thumbnailSize, 
			Action<AddOverlayModelResult> callback, bool forFirstPage)
        {
            this.m_FileInfo = fileInfo;
            this.m_OverlayType = overlayType;
            this.m_Config = config;
            this.Callback = callback;
            this.PlatformService = platform;
            this.printerGraph = printerGraph;
            this.thumbnailSize = thumbnailSize;
            this.args = new AddOverlayModelResult();
            this.args.ForFirstPage = forFirstPage;
        }

        #endregion

        #region Execute

        /// <summary>
        /// Step by step execution of the AddOverlayModel:
        /// - Asynchronous upload of the Overlay PDF
        /// - Asynchronous rendering of the thumbnail
        /// - Rendering of the first page of the Overlay PDF for the measured image and the bounding box.
        /// </summary>
        public void Execute()
        {
            // Only starts the upload; every later step runs from a callback. 10485760 sits in the
            // argument position where AddSampleDocModel passes its maxFileSize.
            this.PlatformService.UploadPdf(this.m_FileInfo, 10485760L, OnPdfUploaded);
        }

        private void OnPdfUploaded(DocUploadResult result)
        {
            // When the upload fails, nothing in m_Config has been touched yet.
            if (result.Error != null)
            {
                this.args.Error = result.Error;
                this.Callback(this.args);
                return;
            }

            byte[] fileContent;
            using (Stream uploadedStream = result.UploadedFile.OpenRead())
            using (BinaryReader uploadedReader = new BinaryReader(uploadedStream))
            {
                // Reads the whole uploaded file into memory; the length is cast to int, so the
                // read assumes the size fits an int.
                fileContent = uploadedReader.ReadBytes((int)uploadedStream.Length);
            }

            // Reuses the first overlay that already targets the same pages, so uploading again for
            // one page type overwrites that entry rather than adding a duplicate.
            this.overlayItem = this.m_Config.Overlays.Where((o) => { return o.TargetPages == m_OverlayType; }).FirstOrDefault();
            if (this.overlayItem == null)
            {
                overlayItem = OverlayFactory.Create();
                this.m_Config.Overlays.Add(overlayItem);
            }

            // Needed for an item fresh from the factory; a found item already has this value.
            this.overlayItem.TargetPages = m_OverlayType;
            // Existing File, MetaData, Image and BoundingBox objects are kept and overwritten;
            // each is created only when it is null.
            if(this.overlayItem.File == null)
            {
                this.overlayItem.File = EmbeddedFileFactory.Create();
            }
            this.overlayItem.File.Data = fileContent;
            if (this.overlayItem.File.MetaData == null)
            {
                this.overlayItem.File.MetaData = DocMetaDataFactory.Create();
            }
            this.overlayItem.File.MetaData.PageCount = result.DocInfo.PageCount;
            this.overlayItem.File.MetaData.PageCountSpecified = true;
            this.overlayItem.File.MetaData.FileName = result.UploadedFile.Name;
            this.overlayItem.File.MetaData.MimeType = MimeType.PDF;
            this.overlayItem.File.MetaData.MimeTypeSpecified = true;
            this.overlayItem.File.MetaData.SourceAppName = result.DocInfo.DWSourceApp;

            // Renders page index 0 at thumbnailSize. No file is passed, so the page comes from
            // whatever the service holds as its current PDF after the upload.
            this.PlatformService.RenderCurrentPdf(0, this.thumbnailSize, OnThumbnailRendered);

        }


        private void OnThumbnailRendered(Rendition result)
        {
            if (result.Error != null)
            {
                this.args.Error = result.Error;
                this.Callback(this.args);
                return;
            }

            byte[] thumb;
            using (BinaryReader thumbReader = new BinaryReader(result.Stream))
            {
                thumb = thumbReader.ReadBytes((int)result.Stream.Length);
            }
            // If this render fails, the overlay keeps the new file data from the upload step but
            // not a new thumbnail.
            DWImage overlayThumb = DWImageFactory.Create();
            overlayThumb.Data = thumb;
            this.overlayItem.Thumbnail = overlayThumb;

            // Renders the same page 0 again with no size; the measured result supplies the pixel
            // dimensions used below.
            PlatformService.RenderCurrentPdf(0, OnFileRendered);
        }


        private void OnFileRendered(MeasuredRendition result)
        {
            if (result.Error != null)
            {
                this.args.Error = result.Error;
            }
            else
            {
                int pageNr = result.PageInfo.PageIndex;

                byte[] overlayImage;
                using (BinaryReader imageReader = new BinaryReader(result.Stream))
                {
                    overlayImage = imageReader.ReadBytes((int)result.Stream.Length);
                }

                if (this.overlayItem.Image == null)
                {
                    overlayItem.Image = MeasuredImageBaseFactory.Create();
                }
                this.overlayItem.Image.Data = overlayImage;

                // The image area takes the rendered pixel size. For example, a 1700 x 2200 px
                // render gives Width 1700 and Height 2200.
                this.overlayItem.Image.Area.Width = result.WidthPx;
                this.overlayItem.Image.Area.Height = result.HeightPx;

                if (this.overlayItem.BoundingBox == null)
                {
                    overlayItem.BoundingBox = MeasuredRectangleFactory.Create();
                }
                // The bounding box starts at the origin and covers the whole image in pixels, so
                // the overlay initially spans the full rendered page.
                this.overlayItem.BoundingBox.Top = 0;
                this.overlayItem.BoundingBox.Left = 0;
                this.overlayItem.BoundingBox.Height = this.overlayItem.Image.Area.Height;
                this.overlayItem.BoundingBox.Width = this.overlayItem.Image.Area.Width;
                this.overlayItem.BoundingBox.Unit = LengthUnit.Pixel;

                // The graph refresh happens only when the graph has a node for this overlay.
                // BeginInvoke queues it on the UI dispatcher and returns at once, so it is not
                // awaited before the callback below.
                OverlayNode overlayNode = printerGraph.GetOverlayNode(this.overlayItem);
                if (overlayNode != null)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() => 
                        { overlayNode.RaiseAllPropertiesChanged(); });
                }

                // Clears Error so that a successful result reports no error.
                this.args.Error = null;
            }

            // Runs on both branches, so this is where the caller learns of both success and a
            // failed final render.
            Callback(this.args);
        }

        #endregion

    }
}
