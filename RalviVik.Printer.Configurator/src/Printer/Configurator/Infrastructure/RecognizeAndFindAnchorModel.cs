/*
 * Recognizes text in a zone and searches for it as an anchor in one service call, marking the
 * outcome as a new anchor. When no PDF is open, the prebuilt result carries an error to the
 * callback instead.
 */
using System;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class RecognizeAndFindAnchorModel
    {
        ITextRecognitionService recognitionService;
        NodeVM nodeVM;
        RecZone recZone;
        RecAnchor recAnchor;
        FindAnchorResult args;
        Action<FindAnchorResult> callback;

        public RecognizeAndFindAnchorModel( ITextRecognitionService service, NodeVM nodeVM, RecZone recZone, RecAnchor recAnchor, Action<FindAnchorResult> callback )
        {
            recognitionService = service;
            this.nodeVM = nodeVM;
            this.recZone = recZone;
            this.recAnchor = recAnchor;
            this.callback = callback;

            args = new FindAnchorResult( nodeVM, recAnchor );
            args.IsNewAnchor = true;
        }

        public void Execute()
        {
            if( recognitionService.IsPdfOpen )
            {
                recognitionService.RecognizeAndFindAnchor( recZone, recAnchor, OnAnchorFound );
            }
            else
            {
                args.Error = new RecognitionServiceException( "Recognition Service is not ready for recognizing and finding anchors. A PDF must be opened on the service first." );
                callback( args );
            }
        }

        void OnAnchorFound( FindAnchorResult result )
        {
            result.NodeVM = nodeVM;
            result.RecAnchor = recAnchor;
            // Writes the recognized text back into the anchor definition's search string. This
            // changes the RecAnchor the caller passed in, so later searches with that anchor use
            // the recognized text.
            result.RecAnchor.AnchorDef.SearchString = result.AnchorText;
            // Set again because the service result is a different object from the prebuilt one.
            result.IsNewAnchor = true;
            callback( result );
        }
    }
}
