/*
 * Keeps a raw pointer to a native IMarkInfo behind the managed IMarkInfo interface, with no
 * release step.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.Content;
using GARRIMEX.NET.PDF;
using GARRIMEX.Interop.Content;


namespace GARRIMEX.Interop.PDF
{
    class CMarkInfo : IMarkInfo
    {
        internal unsafe GARRIMEX.PDF.IMarkInfo* m_pNObj;

        internal unsafe CMarkInfo(GARRIMEX.PDF.IMarkInfo* pMarkInfo)
        { m_pNObj = pMarkInfo; }


    } // class CMarkInfo



} // namespace GARRIMEX.Interop.PDF
