/*
 * Stores a native INamedDests pointer from the constructor for the managed INamedDests interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CNamedDests : GARRIMEX.NET.PDF.INamedDests
    {
        internal unsafe GARRIMEX.PDF.INamedDests* m_pNObj;

        internal unsafe CNamedDests(GARRIMEX.PDF.INamedDests* pNamedDests)
        {
            this.m_pNObj = pNamedDests;
        }
    }
}
