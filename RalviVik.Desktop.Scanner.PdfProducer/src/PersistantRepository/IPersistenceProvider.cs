/*
 * Saves a set of document pages and loads them back.
 */
using System.Collections.Generic;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository
{
    internal interface IPersistenceProvider
    {
        void Persist(IEnumerable<IDocumentPage> data);
        IEnumerable<IDocumentPage> Load();
    }
}
