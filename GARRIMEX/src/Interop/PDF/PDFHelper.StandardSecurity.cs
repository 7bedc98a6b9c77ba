/*
 * Stores a native IStandardSecurity pointer, passed to the constructor, behind the managed
 * IStandardSecurity interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CStandardSecurity : GARRIMEX.NET.PDF.IStandardSecurity
    {
        internal unsafe GARRIMEX.PDF.IStandardSecurity* m_pNObj;

        internal unsafe CStandardSecurity(GARRIMEX.PDF.IStandardSecurity* pStandardSecurity)
        {
            this.m_pNObj = pStandardSecurity;
        }
    }
}
