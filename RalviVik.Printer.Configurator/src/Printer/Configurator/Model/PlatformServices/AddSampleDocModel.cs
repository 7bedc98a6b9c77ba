/*
 * Adds a sample document from a local file in three steps. It uploads the file as a PDF, switches
 * the printer configuration to the uploaded document, and renders the first page as the
 * configuration's thumbnail. Each step starts from the previous step's callback. The caller's
 * callback receives args with either the failing step's error or, after the thumbnail, the
 * uploaded bytes in SampleDocData. SampleDocumentUploading is set while the upload runs, and
 * SampleDocumentUploaded is set once it succeeds.
 */
using System;
using System.IO;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.WAFServices.DataContracts.Common;
using UI = System.Windows;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.Model.PlatformServices
{
    public class AddSampleDocModelResult : RenderingServiceResult
    {

        private byte[] sampleDocData;

        public AddSampleDocModelResult()
        {

        }

        /// <summary>
        /// Filled only on success, after the thumbnail is set; in error results it stays null.
        /// </summary>
        public byte[] SampleDocData
        {
            get { return sampleDocData; }
            set { sampleDocData = value; }
        }
    }


    /// <summary>
    /// Model for adding a sample document.
    /// </summary>
    public class AddSampleDocModel : PlatformExecutionModel
    {
        private Action<AddSampleDocModelResult> callback;
        private IPlatformService docRenderingService;

        private AddSampleDocModelResult args;
        private PrinterConfiguration configuration;
        private FileInfo fileInfo;
        private Area thumbnailSize;

        private byte[] sampleDocData;
        private long maxFileSize;

        private EditorModel editorModel;

        public AddSampleDocModel(IPlatformService docRenderingService, 
            EditorModel editorModel,
            FileInfo fileInfo, long maxFileSize, 
            PrinterConfiguration configuration,
            Area thumbnailSize, Action<AddSampleDocModelResult> callback)
        {
            this.callback = callback;
            this.docRenderingService = docRenderingService;
            this.editorModel = editorModel;
            this.fileInfo = fileInfo;
            this.maxFileSize = maxFileSize;
            this.configuration = configuration;
            this.thumbnailSize = thumbnailSize;
            this.args = new AddSampleDocModelResult();
        }


        public void Execute()
        {
            // A null file fails at once through the callback, without touching the configuration
            // or calling the service.
            if (this.fileInfo != null)
            {
                configuration.SampleDocumentUploading = true;
                // maxFileSize is passed to the service unchanged.
                docRenderingService.UploadPdf(this.fileInfo, this.maxFileSize, OnSampleDocUploaded);
            }
            else
            {
                this.args.Error = new ArgumentNullException("Must pass a FileInfo from which the sample document data can be read.");
                callback(this.args);
            }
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
            // Keeps the uploaded bytes for the final result, while the configuration switch itself
            // is queued on the dispatcher.
            this.sampleDocData = AdaptConfigurationToNewSampleDoc(result);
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
            args.Error = null;
            args.SampleDocData = sampleDocData;
            callback(args);
        }


        private byte[] AdaptConfigurationToNewSampleDoc(DocUploadResult uploadResult)
        {
            // Reads the uploaded file back in full; the int cast requires its length to fit an
            // int.
            Stream uploadedStream = uploadResult.UploadedFile.OpenRead();
            byte[] data;
            using (BinaryReader uploadedReader = new BinaryReader(uploadedStream))
            {
                data = uploadedReader.ReadBytes((int)uploadedStream.Length);
            }
            uploadedStream.Close();

            EmbeddedFile newSampleDocument = EmbeddedFileFactory.Create();
            newSampleDocument.Data = data;

            DocMetaData metadata = DocMetaDataFactory.Create();
            metadata.PageCount = uploadResult.DocInfo.PageCount;
            metadata.PageCountSpecified = true;
            metadata.FileName = uploadResult.UploadedFile.Name;
            metadata.MimeType = MimeType.PDF;
            metadata.MimeTypeSpecified = true;
            metadata.SourceAppName = uploadResult.DocInfo.DWSourceApp;
            newSampleDocument.MetaData = metadata;

            // The configuration change is queued on the UI dispatcher and not awaited. The method
            // returns the bytes at once, so the thumbnail render can be requested before the
            // configuration holds the new document.
            UI.Deployment.Current.Dispatcher.BeginInvoke(()=>
                    {
                        
                        // Page sizes in pixels at 150 dpi, one per page info and in the same
                        // order.
                        System.Collections.Generic.List<System.Windows.Size> pageSizes = ConvertToPageSizes(uploadResult.DocInfo.PageInfos, 150);
                        configuration.SetAndAdaptToNewSampleDocument(newSampleDocument, pageSizes);
                    });
            return data;
        }

    }
}
