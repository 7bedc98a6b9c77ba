/*
 * Composes a document of prepared pages into a composition result.
 */
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.DocumentComposition
{
    internal interface IDocumentComposer
    {
        CompositionResult ComposeDocument(Document<IDocumentPage> document);
    }
}
