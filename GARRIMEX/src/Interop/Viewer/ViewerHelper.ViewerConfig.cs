/*
 * Holds a native IViewerConfig pointer, passed to the constructor, behind the managed
 * IViewerConfig interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CViewerConfig : GARRIMEX.NET.Viewer.IViewerConfig
    {
        internal unsafe GARRIMEX.Viewer.IViewerConfig* m_pNObj;

        internal unsafe CViewerConfig(GARRIMEX.Viewer.IViewerConfig* pViewerConfig)
        {
            this.m_pNObj = pViewerConfig;
        }
    }
}
