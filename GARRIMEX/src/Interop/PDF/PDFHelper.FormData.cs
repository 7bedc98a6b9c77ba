/*
 * Holds a native IFormData pointer from the constructor for the managed IFormData interface, with
 * no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CFormData : GARRIMEX.NET.PDF.IFormData
    {
        internal unsafe GARRIMEX.PDF.IFormData* m_pNObj;

        internal unsafe CFormData(GARRIMEX.PDF.IFormData* pFormData)
        {
            this.m_pNObj = pFormData;
        }
    }
}
