/*
 * Stores a native IRasterOptions pointer from the constructor for the managed IRasterOptions
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CRasterOptions : GARRIMEX.NET.PDF.IRasterOptions
    {
        internal unsafe GARRIMEX.PDF.IRasterOptions* m_pNObj;

        internal unsafe CRasterOptions(GARRIMEX.PDF.IRasterOptions* pRasterOptions)
        {
            this.m_pNObj = pRasterOptions;
        }
    }
}
