/*
 * Keeps a native IFileFields pointer, passed to the constructor, behind the managed IFileFields
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;

    internal class CFileFields : GARRIMEX.NET.PDF.IFileFields
    {
        internal unsafe GARRIMEX.PDF.IFileFields* m_pNObj;

        internal unsafe CFileFields(GARRIMEX.PDF.IFileFields* pFileFields)
        {
            this.m_pNObj = pFileFields;
        }
    }
}
