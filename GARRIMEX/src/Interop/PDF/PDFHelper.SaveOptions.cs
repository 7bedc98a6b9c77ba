/*
 * Keeps a native ISaveOptions pointer, passed to the constructor, behind the managed ISaveOptions
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CSaveOptions : GARRIMEX.NET.PDF.ISaveOptions
    {
        internal unsafe GARRIMEX.PDF.ISaveOptions* m_pNObj;

        internal unsafe CSaveOptions(GARRIMEX.PDF.ISaveOptions* pSaveOptions)
        {
            this.m_pNObj = pSaveOptions;
        }
    }
}
