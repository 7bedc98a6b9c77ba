/*
 * Contract for a repository of Page previews: persisting, loading persisted previews, deleting,
 * rotating by a RotateFlipType, and reporting errors through an event.
 */
using System.Collections.Generic;
using System.Drawing;

namespace RalviVik.Desktop.Scanner.PdfProducer
{
    public interface IRepository
    {
        event ErrorOccuredEventHandler OnErrorOccured;
        List<Page> GetPersistedPreviews();
        void Persist();
        void DeletePages(IEnumerable<Page> previews);
        IEnumerable<Page> RotatePages(IEnumerable<Page> previews, RotateFlipType rotAngle);
    }
}
