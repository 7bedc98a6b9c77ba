/*
 * Stores a native IDynPopup pointer from the constructor behind the managed IDynPopup interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CDynPopup : GARRIMEX.NET.Viewer.IDynPopup
    {
        internal unsafe GARRIMEX.Viewer.IDynPopup* m_pNObj;

        internal unsafe CDynPopup(GARRIMEX.Viewer.IDynPopup* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
