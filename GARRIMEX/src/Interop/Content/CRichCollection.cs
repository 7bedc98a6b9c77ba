/*
 * Holds a raw pointer to a native IRichCollection behind IRichCollection, storing it unchecked and
 * never releasing it here.
 */
using GARRIMEX.NET;
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CRichCollection : IRichCollection
    {
        internal unsafe GARRIMEX.Content.IRichCollection* m_pNObj;

        internal unsafe CRichCollection(GARRIMEX.Content.IRichCollection* pRichCollection)
        { m_pNObj = pRichCollection; }


    } // class CRichCollection



} // namespace GARRIMEX.Interop.Content
