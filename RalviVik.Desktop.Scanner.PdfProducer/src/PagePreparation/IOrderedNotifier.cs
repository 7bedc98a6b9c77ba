/*
 * Accepts document pages and raises OnImageAvailable for them.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{

    internal interface IOrderedNotifier
    {
        void AddItem(IDocumentPage item);

        event OnImageAvailableEventHandler OnImageAvailable;
    }
}
