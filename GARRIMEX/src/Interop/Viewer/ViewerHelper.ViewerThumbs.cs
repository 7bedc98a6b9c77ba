/*
 * Stores a native IViewerThumbs pointer from the constructor for the managed IViewerThumbs
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CViewerThumbs : GARRIMEX.NET.Viewer.IViewerThumbs
    {
        internal unsafe GARRIMEX.Viewer.IViewerThumbs* m_pNObj;

        internal unsafe CViewerThumbs(GARRIMEX.Viewer.IViewerThumbs* pViewerThumbs)
        {
            this.m_pNObj = pViewerThumbs;
        }
    }
}
