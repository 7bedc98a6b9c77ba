/*
 * Keeps a native IViewerConfigXPS pointer, passed to the constructor, for the managed
 * IViewerConfigXPS interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CViewerConfigXPS : GARRIMEX.NET.Viewer.IViewerConfigXPS
    {
        internal unsafe GARRIMEX.Viewer.IViewerConfigXPS* m_pNObj;

        internal unsafe CViewerConfigXPS(GARRIMEX.Viewer.IViewerConfigXPS* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
