/*
 * Opens a PDF on the recognition service together with its metadata, closing any PDF already open
 * first. Execute chooses the route, and OnOpenPdfClosed continues to the open call only after a
 * successful close. OnPdfWithMetadataOpened copies the service's answer and both request flags
 * into one result object, which both routes share.
 */
using System;

using RalviVik.Recognition;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class OpenPdfWithMetadataModel
    {
        ITextRecognitionService recognitionService;
        Action<OpenPdfWithMetadataResult> callback;
        OpenPdfWithMetadataResult args;
        byte[] pdfData;
        bool getOriginalXmlMetadata;
        bool updateMetadata;

        public OpenPdfWithMetadataModel( ITextRecognitionService recognitionService, byte[] pdfData, bool updateMetadata, bool getOriginalXml, Action<OpenPdfWithMetadataResult> callback )
        {
            this.recognitionService = recognitionService;
            this.pdfData = pdfData;
            this.callback = callback;

            args = new OpenPdfWithMetadataResult( updateMetadata, getOriginalXmlMetadata );
            this.updateMetadata = updateMetadata;
            getOriginalXmlMetadata = getOriginalXml;
        }

        public bool UpdateMetadata
        {
            get { return updateMetadata; }
        }

        public bool GetOriginalXmlMetadata
        {
            get { return getOriginalXmlMetadata; }
        }

        public void Execute()
        {
            // An open PDF is closed first, and the open request is issued only from the close
            // callback, so the two calls never overlap.
            if( recognitionService.IsPdfOpen )
                recognitionService.ClosePdf( OnOpenPdfClosed );
            else
                recognitionService.OpenPdfWithMetadata( pdfData, getOriginalXmlMetadata, OnPdfWithMetadataOpened );
        }

        void OnOpenPdfClosed( RecognitionServiceResult result )
        {
            // A failed close ends the operation here: the error reaches the callback and the new
            // PDF is not opened.
            if( result.Error != null )
            {
                args.Error = result.Error;
                callback( args );
                return;
            }

            recognitionService.OpenPdfWithMetadata( pdfData, getOriginalXmlMetadata, OnPdfWithMetadataOpened );
        }

        void OnPdfWithMetadataOpened( OpenPdfWithMetadataResult result )
        {
            // Both flags are written from the fields, so the callback sees the values given to the
            // constructor.
            args.Error = result.Error;
            args.Metadata = result.Metadata;
            args.UpdateMetadata = updateMetadata;
            args.OriginalXmlMetadataWasRequested = getOriginalXmlMetadata;

            callback( args );
        }
    }
}
