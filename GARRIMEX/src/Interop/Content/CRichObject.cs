/*
 * Keeps a raw pointer to a native IRichObject behind the managed IRichObject interface, with no
 * finalizer or Dispose.
 */
using GARRIMEX.NET;
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CRichObject : IRichObject
    {
        internal unsafe GARRIMEX.Content.IRichObject* m_pNObj;

        internal unsafe CRichObject(GARRIMEX.Content.IRichObject* pRichObject)
        { m_pNObj = pRichObject; }


    } // class CRichObject



} // namespace GARRIMEX.Interop.Content
