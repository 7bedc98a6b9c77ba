/*
 * Holds a native ICalculationOrder pointer, given to the constructor, behind the managed
 * ICalculationOrder interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CCalculationOrder : GARRIMEX.NET.PDF.ICalculationOrder
    {
        internal unsafe GARRIMEX.PDF.ICalculationOrder* m_pNObj;

        internal unsafe CCalculationOrder(GARRIMEX.PDF.ICalculationOrder* pCalculationOrder)
        {
            this.m_pNObj = pCalculationOrder;
        }
    }
}
