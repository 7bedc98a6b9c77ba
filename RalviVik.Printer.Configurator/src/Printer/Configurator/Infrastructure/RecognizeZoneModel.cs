/*
 * Recognizes one zone through the service and tags the result with the node view model, zone id,
 * new-zone flag and barcode flag before passing it on. Without an open PDF, a prebuilt result
 * carrying an error goes to the callback instead.
 */
using System;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class RecognizeZoneModel
    {
        ITextRecognitionService recognitionService;
        Action<RecognizeZoneResult> callback;
        RecognizeZoneResult args;

        NodeVM nodeVM;
        RecZone recZone;
        bool isBarcodeZone;
        bool isNewZone;

        public RecognizeZoneModel( ITextRecognitionService recognitionService, NodeVM nodeVM, RecZone recZone, bool isNewZone, Action<RecognizeZoneResult> callback )
        {
            this.recognitionService = recognitionService;
            this.nodeVM = nodeVM;
            this.recZone = recZone;
            // The barcode flag is captured here, so a change to the zone after construction is not
            // reflected in the result, while ZoneId is read again at callback time.
            this.isBarcodeZone = recZone.IsBarcodeZone;
            this.isNewZone = isNewZone;
            this.callback = callback;

            args = new RecognizeZoneResult( nodeVM, recZone.ZoneId, isNewZone, null );
        }


        public void Execute()
        {
            if( recognitionService.IsPdfOpen )
                recognitionService.RecognizeZone( recZone, OnZoneRecognized );
            else
            {
                args.Error = new RecognitionServiceException( "Recognition Service is not ready for recognizing zones. A PDF must be opened on the service first." );
                callback( args );
            }
        }

        void OnZoneRecognized( RecognizeZoneResult result )
        {
            result.NodeVM = nodeVM;
            result.IsBarcodeZone = isBarcodeZone;
            result.IsNewZone = isNewZone;
            result.ZoneId = recZone.ZoneId;
            callback( result );
        }
    }
}
