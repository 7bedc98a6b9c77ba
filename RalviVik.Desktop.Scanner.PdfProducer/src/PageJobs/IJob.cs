/*
 * A unit of work bound to one document page, run by Execute.
 */
namespace RalviVik.Desktop.Scanner.PdfProducer.PageJobs
{
    internal interface IJob
    {
        RalviVik.Desktop.Scanner.PdfProducer.PagePreparation.IDocumentPage Page { get; }

        void Execute();
    }
}
