/*
 * Annotation collection with indexed access, per-page and per-point lookups that take a previous
 * annotation, adding to a page, and removal.
 */
using System.Drawing;

namespace GARRIMEX.NET.XPS
{
    public interface IAnnots
    {
        uint Count { get; }
        IAnnot Item(uint uIndex);
        IAnnot ItemFromPage(uint uPage, IAnnot pPrev);
        IAnnot ItemByLocation(uint uPage, PointF p, IAnnot pPrev);
        IAnnot Add(uint uPage, annot_type type);
        void Remove(IAnnot pAnnot);
        void RemoveFromPage(uint uPage);
        void RemoveAll();
    }
}
