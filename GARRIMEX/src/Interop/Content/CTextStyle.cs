/*
 * Holds a raw pointer to a native ITextStyle behind ITextStyle; the constructor stores it
 * unchecked.
 */
using GARRIMEX.NET;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    class CTextStyle : ITextStyle
    {
        internal unsafe GARRIMEX.Content.ITextStyle* m_pNObj;

        internal unsafe CTextStyle(GARRIMEX.Content.ITextStyle* pTextStyle)
        { m_pNObj = pTextStyle; }


    } // class CTextStyle



} // namespace GARRIMEX.Interop.Content
