/*
 * Holds a native IDynNotes pointer, passed to the constructor, for the managed IDynNotes
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CDynNotes : GARRIMEX.NET.Viewer.IDynNotes
    {
        internal unsafe GARRIMEX.Viewer.IDynNotes* m_pNObj;

        internal unsafe CDynNotes(GARRIMEX.Viewer.IDynNotes* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
