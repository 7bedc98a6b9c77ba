/*
 * Declares the event signature and arguments that carry the page whose image has become available.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    using System;

    internal delegate void OnImageAvailableEventHandler(object sender, OnImageAvailableEventArgs e);
    
    internal class OnImageAvailableEventArgs : EventArgs
    {
        public OnImageAvailableEventArgs(IDocumentPage page)
        {
            Result = page;
        }

        public IDocumentPage Result { get; private set; }
    }
}
