/*
 * Stores a native IDocProperties pointer from the constructor behind the managed IDocProperties
 * interface, with no disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CDocProperties : GARRIMEX.NET.PDF.IDocProperties
    {
        internal unsafe GARRIMEX.PDF.IDocProperties* m_pNObj;

        internal unsafe CDocProperties(GARRIMEX.PDF.IDocProperties* pDocProperties)
        {
            this.m_pNObj = pDocProperties;
        }
    }
}
