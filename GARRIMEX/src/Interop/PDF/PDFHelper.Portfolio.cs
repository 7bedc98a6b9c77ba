/*
 * Holds a native IPortfolio pointer, passed to the constructor, for the managed IPortfolio
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CPortfolio : GARRIMEX.NET.PDF.IPortfolio
    {
        internal unsafe GARRIMEX.PDF.IPortfolio* m_pNObj;

        internal unsafe CPortfolio(GARRIMEX.PDF.IPortfolio* pPortfolio)
        {
            this.m_pNObj = pPortfolio;
        }
    }
}
