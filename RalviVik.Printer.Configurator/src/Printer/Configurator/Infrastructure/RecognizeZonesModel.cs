/*
 * Recognizes a batch of zones in one service call and links each result to its editor node view
 * model by zone Guid. The completion handler restores the request list and assigns node view
 * models. It also adds empty placeholder results for barcode zones that got no result from the
 * service; zones without a result that are not barcode zones get none. Without an open PDF, a
 * prebuilt result carrying an error is reported instead.
 */
using System;
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class RecognizeZonesModel
    {
        ITextRecognitionService recognitionService;
        Action<RecognizeZonesResult> callback;
        RecognizeZonesResult args;

        List<RecZone> recZones;
        List<NodeVM> zoneNodeVMs;

        public RecognizeZonesModel( ITextRecognitionService recognitionService, List<RecZone> recZones, List<NodeVM> zoneNodeVMs, Action<RecognizeZonesResult> callback )
        {
            this.recognitionService = recognitionService;
            this.recZones = recZones;
            this.zoneNodeVMs = zoneNodeVMs;
            this.callback = callback;

            args = new RecognizeZonesResult( recZones );
        }

        public void Execute()
        {
            if( recognitionService.IsPdfOpen )
                recognitionService.RecognizeZones( recZones, OnZonesRecognized );
            else
            {
                args.Error = new RecognitionServiceException( "Recognition Service is not ready for recognizing zones. A PDF must be opened on the service first." );
                callback( args );
            }
        }

        void OnZonesRecognized( RecognizeZonesResult result )
        {
            result.ZoneRequests = recZones;

            // Node view models are set here only on results from the service; placeholders added
            // below get theirs as they are built.
            if( result.ZoneResults != null )
            {
                foreach( RecognizeZoneResult rzr in result.ZoneResults )
                {
                    rzr.NodeVM = FindNodeVM( rzr.ZoneId );
                }
            }

            // A null result list is replaced so placeholders can be added, which means the
            // callback always gets a list.
            if( result.ZoneResults == null )
                result.ZoneResults = new List<RecognizeZoneResult>();

            foreach( RecZone rz in result.ZonesWithoutResults )
            {
                if( rz.IsBarcodeZone )
                {
                    RecognizeZoneResult barcodeZoneRecognitionResult = new RecognizeZoneResult();
                    barcodeZoneRecognitionResult.IsBarcodeZone = true;
                    barcodeZoneRecognitionResult.RecognizedBarcodes = new List<RalviVik.Jobs.Config.Barcode>();
                    barcodeZoneRecognitionResult.RecognizedBarcodeType = string.Empty;
                    barcodeZoneRecognitionResult.RecognizedText = string.Empty;
                    barcodeZoneRecognitionResult.ZoneId = rz.ZoneId;
                    barcodeZoneRecognitionResult.NodeVM = FindNodeVM( rz.ZoneId );
                    result.ZoneResults.Add( barcodeZoneRecognitionResult );
                }
            }

            callback( result );
        }

        /// <summary>
        /// Linear scan that returns the first ZoneNode whose zone Guid, in Guid's default
        /// hyphenated lowercase form, equals zoneId exactly. Non-zone nodes are skipped, and null
        /// means no match.
        /// </summary>
        NodeVM FindNodeVM( string zoneId )
        {
            NodeVM res = null;

            foreach( NodeVM nodeVM in zoneNodeVMs )
            {
                if( nodeVM.Node is ZoneNode )
                {
                    ZoneNode zonenode = nodeVM.Node as ZoneNode;
                    if( zonenode.Zone.Guid.ToString( ) == zoneId )
                    {
                        res = nodeVM;
                        break;
                    }
                }
            }
            return res;
        }
    }
}
