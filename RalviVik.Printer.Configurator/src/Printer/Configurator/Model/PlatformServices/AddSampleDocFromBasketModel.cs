/*
 * Adds a sample document taken from a web basket by running two request chains at the same time.
 * One chain fetches the document to get its title. The other fetches the first section, downloads
 * the data behind its content link, uploads it as a PDF, adapts the PrinterConfiguration and
 * renders a thumbnail. The chains meet in OnLoad through the docDownloaded and thumbnailRendered
 * flags. The caller's callback gets args with the file name filled in only once both flags are
 * set. A failing step in either chain sets args.Error and calls the callback directly.
 */
using System;
using System.IO;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Model.PlatformServices
{

    /// <summary>
    /// The returned object of the AddSampleDocFromBasketModel.
    /// </summary>
    public class AddDocFromBasketArgs : RenderingServiceResult
    {
        /// <summary>
        /// Carried from the constructor into the result unchanged.
        /// </summary>
        public GetNewConfigM GetConfigModel { get; set; }

        public EmbeddedFile NewSampleDocument { get; set; }

        public DocInfo Info { get; set; }

        public AddDocFromBasketArgs()
        {
            // The constructor gives NewSampleDocument and Info non-null defaults;
            // AdaptConfigurationToNewSampleDoc later replaces NewSampleDocument with a new object.
            NewSampleDocument = EmbeddedFileFactory.Create();
            NewSampleDocument.MetaData = DocMetaDataFactory.Create();
            Info = new DocInfo();
        }
    }


    /// <summary>
    /// Model for adding a sample document from the web basket.
    /// </summary>
    public class AddSampleDocFromBasketModel : PlatformExecutionModel
    {
        private Action<AddDocFromBasketArgs> callback;
        private IPlatformService docRenderingService;

        private AddDocFromBasketArgs args;
        private PrinterConfiguration configuration;
        private string basketId;
        private string docId;
        private Area thumbnailSize;

        /// <summary>
        /// The downloaded bytes, kept so that AdaptConfigurationToNewSampleDoc can embed them after
        /// the upload; the uploaded file is not read back.
        /// </summary>
        private byte[] sampleDocData;

        /// <summary>
        /// Join flags for the two parallel chains; Execute resets both before starting the
        /// requests.
        /// </summary>
        bool docDownloaded;
        bool thumbnailRendered;

        /// <summary>
        /// The title from the document request. It is applied to the metadata only in OnLoad,
        /// because the upload chain replaces NewSampleDocument with metadata that has no FileName,
        /// which would drop an earlier value.
        /// </summary>
        private string fileName;

        public AddSampleDocFromBasketModel(IPlatformService docRenderingService,
            PrinterConfiguration configuration, string _basketId, string _docId, 
            GetNewConfigM getConfigModel,
            Area thumbnailSize, Action<AddDocFromBasketArgs> callback)
        {
            this.args = new AddDocFromBasketArgs();
            this.args.GetConfigModel = getConfigModel;

            this.callback = callback;
            this.docRenderingService = docRenderingService;
            this.basketId = _basketId;
            this.docId = _docId;
            this.configuration = configuration;
            this.thumbnailSize = thumbnailSize;
        }

        public void Execute()
        {
            this.docDownloaded = false;
            this.thumbnailRendered = false;

            // Both requests start without waiting, and either may finish first.
            docRenderingService.GetWebBasketDocument(this.basketId, this.docId, OnGetDocumentFinished);
            docRenderingService.GetWebBasketFirstSection(this.basketId, this.docId, OnGetFirstSectionFinished);
        }

        private void OnLoad()
        {
            // Called from both chains; whichever chain finishes second finds both flags true and
            // completes the operation.
            if (this.docDownloaded && this.thumbnailRendered)
            {
                args.NewSampleDocument.MetaData.FileName = this.fileName;
                callback(args);
            }
        }

        private void OnGetDocumentFinished(GetBasketDocResult docResult)
        {
            if (docResult.Error != null)
            {
                args.Error = docResult.Error;
                callback(args);
                return;
            }
            // The basket document's title becomes the sample's file name as it is.
            this.fileName = docResult.Document.Title;
            this.docDownloaded = true;
            OnLoad();
        }

        private void OnGetFirstSectionFinished(GetDocSectionResult sectionResult)
        {
            if (sectionResult.Error != null)
            {
                args.Error = sectionResult.Error;
                callback(args);
                return;
            }
            // Downloads the section's ContentRelationLink data; the inline callback continues the
            // chain.
            docRenderingService.GetWebBasketDocData(
                sectionResult.Section.ContentRelationLink, 
                (docDataResult) =>
                {
                    if (docDataResult.Error != null)
                    {
                        args.Error = docDataResult.Error;
                        callback(args);
                        return;
                    }
                    this.sampleDocData = docDataResult.DocData;
                    // Set before the upload starts; OnSampleDocUploaded clears it on both success
                    // and failure.
                    configuration.SampleDocumentUploading = true;
                    // Uploads the downloaded bytes from memory, passing the same 10485760 value
                    // the overlay model uses.
                    System.IO.MemoryStream ms = new MemoryStream(docDataResult.DocData);
                    docRenderingService.UploadPdf(ms, 10485760L, OnSampleDocUploaded);
                });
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
            // Set only on success; SampleDocumentUploading has already been cleared just above.
            configuration.SampleDocumentUploaded = true;

            // The configuration is adapted before the thumbnail render, so it holds the new
            // document even if the render then fails.
            AdaptConfigurationToNewSampleDoc(result);
            docRenderingService.RenderCurrentPdf(0, thumbnailSize, OnThumbnailRendered);
        }

        private void OnThumbnailRendered(Rendition result)
        {
            if (result.Error != null)
            {
                args.Error = result.Error;
                callback(args);
                return;
            }
            byte[] thumb;
            using (BinaryReader thumbReader = new BinaryReader(result.Stream))
            {
                thumb = thumbReader.ReadBytes((int)result.Stream.Length);
            }
            DWImage sampleDocThumb = DWImageFactory.Create();
            sampleDocThumb.Data = thumb;
            configuration.SetThumbnail(sampleDocThumb);
            // Clears any earlier error before this chain marks itself done.
            args.Error = null;
            this.thumbnailRendered = true;
            OnLoad();            
        }

        private void AdaptConfigurationToNewSampleDoc(DocUploadResult uploadResult)
        {
            // Runs directly rather than through the dispatcher. FileName stays unset here and is
            // filled in later by OnLoad.
            EmbeddedFile newSampleDocument = EmbeddedFileFactory.Create();
            newSampleDocument.Data = this.sampleDocData;

            DocMetaData metadata = DocMetaDataFactory.Create();
            metadata.PageCount = uploadResult.DocInfo.PageCount;
            metadata.PageCountSpecified = true;

            metadata.MimeType = MimeType.PDF;
            metadata.MimeTypeSpecified = true;
            metadata.SourceAppName = uploadResult.DocInfo.DWSourceApp;

            newSampleDocument.MetaData = metadata;

            this.args.NewSampleDocument = newSampleDocument;

            // Page sizes in pixels at 150 dpi, one per entry of PageInfos and in the same order.
            System.Collections.Generic.List<System.Windows.Size> pageSizes = ConvertToPageSizes(uploadResult.DocInfo.PageInfos, 150);
            configuration.SetAndAdaptToNewSampleDocument(newSampleDocument, pageSizes);
        }
    }
}
