/*
 * Keeps a native IFormFields pointer, passed to the constructor, for the managed IFormFields
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CFormFields : GARRIMEX.NET.PDF.IFormFields
    {
        internal unsafe GARRIMEX.PDF.IFormFields* m_pNObj;

        internal unsafe CFormFields(GARRIMEX.PDF.IFormFields* pFormFields)
        {
            this.m_pNObj = pFormFields;
        }
    }
}
