/*
 * Stores a native IDocResources pointer from the constructor for the managed IDocResources
 * interface, without disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CDocResources : GARRIMEX.NET.PDF.IDocResources
    {
        internal unsafe GARRIMEX.PDF.IDocResources* m_pNObj;

        internal unsafe CDocResources(GARRIMEX.PDF.IDocResources* pDocResources)
        {
            this.m_pNObj = pDocResources;
        }
    }
}
