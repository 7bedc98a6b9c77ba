namespace RalviVik.Desktop.Scanner.PdfProducer.PagePreparation
{
    internal delegate void OnImageAvailableEventHandler(object sender, OnImageAvailableEventArgs e);

    /// <summary>
    /// Implementations raise OnImageAvailable for items added through AddItem.
    /// </summary>
    internal interface IOrderedNotifier
    {
        void AddItem(IDocumentPage item);

        event OnImageAvailableEventHandler OnImageAvailable;
    }
}
