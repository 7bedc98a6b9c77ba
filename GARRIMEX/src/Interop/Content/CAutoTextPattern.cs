/*
 * Keeps a raw pointer to a native IAutoTextPattern behind the managed IAutoTextPattern interface;
 * the constructor stores it unchecked, and nothing here releases it.
 */
using GARRIMEX.NET;
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CAutoTextPattern : IAutoTextPattern
    {
        internal unsafe GARRIMEX.Content.IAutoTextPattern* m_pNObj;

        internal unsafe CAutoTextPattern(GARRIMEX.Content.IAutoTextPattern* pAutoTextPattern)
        { m_pNObj = pAutoTextPattern; }


    } // class CAutoTextPattern



} // namespace GARRIMEX.Interop.Content
