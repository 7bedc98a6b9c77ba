/*
 * Holds a raw pointer to a native IRichClipboard behind the managed IRichClipboard interface;
 * nothing here releases it.
 */
using GARRIMEX.NET;
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CRichClipboard : IRichClipboard
    {
        internal unsafe GARRIMEX.Content.IRichClipboard* m_pNObj;

        internal unsafe CRichClipboard(GARRIMEX.Content.IRichClipboard* pRichClipboard)
        { m_pNObj = pRichClipboard; }


    } // class CRichClipboard



} // namespace GARRIMEX.Interop.Content
