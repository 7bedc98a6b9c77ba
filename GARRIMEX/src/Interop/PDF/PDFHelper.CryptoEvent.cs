/*
 * Keeps a native ICryptoEvent pointer from the constructor for the managed ICryptoEvent interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CCryptoEvent : GARRIMEX.NET.PDF.ICryptoEvent
    {
        internal unsafe GARRIMEX.PDF.ICryptoEvent* m_pNObj;

        internal unsafe CCryptoEvent(GARRIMEX.PDF.ICryptoEvent* pObj)
        {
            this.m_pNObj = pObj;
        }
    }
}
