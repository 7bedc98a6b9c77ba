/*
 * Holds a native ITrackerStyle pointer, passed to the constructor, behind the managed
 * ITrackerStyle interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CTrackerStyle : GARRIMEX.NET.Viewer.ITrackerStyle
    {
        internal unsafe GARRIMEX.Viewer.ITrackerStyle* m_pNObj;

        internal unsafe CTrackerStyle(GARRIMEX.Viewer.ITrackerStyle* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
