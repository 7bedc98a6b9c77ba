/*
 * Requests the metadata schema for one type id from the recognition service, with no open-PDF
 * check, and passes the answer on through a prebuilt result.
 */
using System;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class GetMetadataSchemaModel
    {
        ITextRecognitionService recognitionService;
        string metadataTypeId;
        Action<GetMetadataSchemaResult> callback;
        GetMetadataSchemaResult args;

        public GetMetadataSchemaModel( ITextRecognitionService recognitionService, string metadataTypeId, Action<GetMetadataSchemaResult> callback )
        {
            this.recognitionService = recognitionService;
            this.metadataTypeId = metadataTypeId;
            this.callback = callback;

            args = new GetMetadataSchemaResult();
            args.MetadataTypeId = metadataTypeId;
        }


        public void Execute()
        {
            recognitionService.GetMetadataSchema( metadataTypeId, OnMetadataSchemaReceived );
        }

        void OnMetadataSchemaReceived( GetMetadataSchemaResult result )
        {
            // Only Error and Metadata are copied, so the caller's result always carries the type
            // id given to the constructor.
            args.Error = result.Error;
            args.Metadata = result.Metadata;
            callback( args );
        }
    }
}
