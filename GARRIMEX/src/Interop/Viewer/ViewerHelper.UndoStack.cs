/*
 * Stores a native IUndoStack pointer from the constructor for the managed IUndoStack interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CUndoStack : GARRIMEX.NET.Viewer.IUndoStack
    {
        internal unsafe GARRIMEX.Viewer.IUndoStack* m_pNObj;

        internal unsafe CUndoStack(GARRIMEX.Viewer.IUndoStack* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
