/*
 * Stores a native IViewerConfigPDF pointer from the constructor for the managed IViewerConfigPDF
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.Viewer
{
    internal class CViewerConfigPDF : GARRIMEX.NET.Viewer.IViewerConfigPDF
    {
        internal unsafe GARRIMEX.Viewer.IViewerConfigPDF* m_pNObj;

        internal unsafe CViewerConfigPDF(GARRIMEX.Viewer.IViewerConfigPDF* pViewerConfigPDF)
        {
            this.m_pNObj = pViewerConfigPDF;
        }
    }
}
