/*
 * Holds a native ISignatures pointer from the constructor for the managed ISignatures interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CSignatures : GARRIMEX.NET.PDF.ISignatures
    {
        internal unsafe GARRIMEX.PDF.ISignatures* m_pNObj;

        internal unsafe CSignatures(GARRIMEX.PDF.ISignatures* pSignatures)
        {
            this.m_pNObj = pSignatures;
        }
    }
}
