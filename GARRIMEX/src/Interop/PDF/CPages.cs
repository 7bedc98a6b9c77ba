/*
 * Holds a raw pointer to a native IPages behind the managed IPages interface; nothing here
 * releases it.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.Content;
using GARRIMEX.NET.PDF;
using GARRIMEX.Interop.Content;


namespace GARRIMEX.Interop.PDF
{
    class CPages : IPages
    {
        internal unsafe GARRIMEX.PDF.IPages* m_pNObj;

        internal unsafe CPages(GARRIMEX.PDF.IPages* pPages)
        { m_pNObj = pPages; }


    } // class CPages



} // namespace GARRIMEX.Interop.PDF
