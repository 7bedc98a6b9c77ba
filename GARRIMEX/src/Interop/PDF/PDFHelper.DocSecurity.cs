/*
 * Holds a native IDocSecurity pointer from the constructor for the managed IDocSecurity interface,
 * with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CDocSecurity : GARRIMEX.NET.PDF.IDocSecurity
    {
        internal unsafe GARRIMEX.PDF.IDocSecurity* m_pNObj;

        internal unsafe CDocSecurity(GARRIMEX.PDF.IDocSecurity* pDocSecurity)
        {
            this.m_pNObj = pDocSecurity;
        }
    }
}
