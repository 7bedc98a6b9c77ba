/*
 * Holds a native IDocScripts pointer from the constructor for the managed IDocScripts interface,
 * without disposal logic.
 */
namespace GARRIMEX.Interop.PDF
{
    internal class CDocScripts : GARRIMEX.NET.PDF.IDocScripts
    {
        internal unsafe GARRIMEX.PDF.IDocScripts* m_pNObj;

        internal unsafe CDocScripts(GARRIMEX.PDF.IDocScripts* pDocScripts)
        {
            this.m_pNObj = pDocScripts;
        }
    }
}
