/*
 * Keeps a native IViewerOptions pointer from the constructor for the managed IViewerOptions
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CViewerOptions : GARRIMEX.NET.PDF.IViewerOptions
    {
        internal unsafe GARRIMEX.PDF.IViewerOptions* m_pNObj;

        internal unsafe CViewerOptions(GARRIMEX.PDF.IViewerOptions* pViewerOptions)
        {
            this.m_pNObj = pViewerOptions;
        }
    }
}
