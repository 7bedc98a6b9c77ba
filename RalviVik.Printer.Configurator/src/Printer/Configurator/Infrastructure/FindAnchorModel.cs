/*
 * Wraps one asynchronous anchor search. Execute either asks the recognition service to find the
 * anchor or, when no PDF is open, reports an error at once through the same callback. The node
 * view model and anchor are reattached to the service's result before the callback sees it.
 */
using System;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    public class FindAnchorModel
    {
        ITextRecognitionService recognitionService;
        NodeVM nodeVM;
        RecAnchor recAnchor;
        Action<FindAnchorResult> callback;
        FindAnchorResult args;

        public FindAnchorModel( ITextRecognitionService recService, NodeVM nodeVM, RecAnchor recAnchor, Action<FindAnchorResult> callback )
        {
            recognitionService = recService;
            this.nodeVM = nodeVM;
            this.recAnchor = recAnchor;
            this.callback = callback;

            args = new FindAnchorResult( nodeVM, recAnchor );
        }

        public void Execute()
        {
            if( recognitionService.IsPdfOpen )
            {
                recognitionService.FindAnchor( recAnchor, OnAnchorFound );
            }
            else
            {
                args.Error = new RecognitionServiceException( "Recognition Service is not ready for finding anchors. A PDF must be opened on the service first." );
                callback( args );
            }
        }

        void OnAnchorFound( FindAnchorResult result )
        {
            result.NodeVM = nodeVM;
            result.RecAnchor = recAnchor;
            // Fills AnchorText from the anchor definition's search string, which is the reverse of
            // the recognize-and-find path.
            result.AnchorText = result.RecAnchor.AnchorDef.SearchString;

            callback( result );
        }
    }
}
