/*
 * Keeps a native IToolState pointer from the constructor for the managed IToolState interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CToolState : GARRIMEX.NET.Viewer.IToolState
    {
        internal unsafe GARRIMEX.Viewer.IToolState* m_pNObj;

        internal unsafe CToolState(GARRIMEX.Viewer.IToolState* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
