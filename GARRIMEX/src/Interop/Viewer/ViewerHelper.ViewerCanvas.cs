/*
 * Keeps a native IViewerCanvas pointer from the constructor for the managed IViewerCanvas
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CViewerCanvas : GARRIMEX.NET.Viewer.IViewerCanvas
    {
        internal unsafe GARRIMEX.Viewer.IViewerCanvas* m_pNObj;

        internal unsafe CViewerCanvas(GARRIMEX.Viewer.IViewerCanvas* pViewerCanvas)
        {
            this.m_pNObj = pViewerCanvas;
        }
    }
}
