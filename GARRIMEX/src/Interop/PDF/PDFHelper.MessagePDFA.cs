/*
 * Stores a native IMessagePDFA pointer from the constructor behind the managed IMessagePDFA
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CMessagePDFA : GARRIMEX.NET.PDF.IMessagePDFA
    {
        internal unsafe GARRIMEX.PDF.IMessagePDFA* m_pNObj;

        internal unsafe CMessagePDFA(GARRIMEX.PDF.IMessagePDFA* pMessagePDFA)
        {
            this.m_pNObj = pMessagePDFA;
        }
    }
}
