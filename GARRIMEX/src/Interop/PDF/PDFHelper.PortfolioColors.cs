/*
 * Keeps a native IPortfolioColors pointer from the constructor behind the managed IPortfolioColors
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CPortfolioColors : GARRIMEX.NET.PDF.IPortfolioColors
    {
        internal unsafe GARRIMEX.PDF.IPortfolioColors* m_pNObj;

        internal unsafe CPortfolioColors(GARRIMEX.PDF.IPortfolioColors* pPortfolioColors)
        {
            this.m_pNObj = pPortfolioColors;
        }
    }
}
