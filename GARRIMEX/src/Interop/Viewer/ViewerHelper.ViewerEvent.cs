/*
 * Holds a native IViewerEvent pointer from the constructor behind the managed IViewerEvent
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CViewerEvent : GARRIMEX.NET.Viewer.IViewerEvent
    {
        internal unsafe GARRIMEX.Viewer.IViewerEvent* m_pNObj;

        internal unsafe CViewerEvent(GARRIMEX.Viewer.IViewerEvent* pEvent)
        {
            this.m_pNObj = pEvent;
        }
    }
}
