/*
 * Keeps a native IEditorTrackerStyle pointer, passed to the constructor, for the managed
 * IEditorTrackerStyle interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;

    internal class CEditorTrackerStyle : GARRIMEX.NET.Viewer.IEditorTrackerStyle
    {
        internal unsafe GARRIMEX.Viewer.IEditorTrackerStyle* m_pNObj;

        internal unsafe CEditorTrackerStyle(GARRIMEX.Viewer.IEditorTrackerStyle* pNObj)
        {
            this.m_pNObj = pNObj;
        }
    }
}
