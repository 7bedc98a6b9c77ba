/*
 * Stores document pages by ID and tracks their state: pages can be checked out and back in, listed
 * while checked in, tested for available content, removed and persisted. DocumentProducer checks
 * pages out while composing and checks them back in on failure.
 */
using System;
using System.Collections.Generic;
using RalviVik.Desktop.Scanner.PdfProducer.PagePreparation;

namespace RalviVik.Desktop.Scanner.PdfProducer.PersistantRepository
{
    internal interface IPageRepository
    {
        void Add(IDocumentPage page);
        void Add(IEnumerable<IDocumentPage> pages);

        IDocumentPage Get(Guid pageID);
        List<IDocumentPage> Get(IEnumerable<Guid> pageIDs);

        List<IDocumentPage> GetAllCheckedInPages();

        bool IsContentAvailable(IEnumerable<Guid> pageIDs);

        List<IDocumentPage> Remove(IEnumerable<Guid> pageIDs);
        IDocumentPage Remove(Guid pageID);

        void Persist();

        void CheckOutPages(IEnumerable<Guid> IDs);
        void CheckInPages(IEnumerable<Guid> IDs);
    }
}
