/*
 * Wraps a raw native auto-text macro pointer, stored unchanged by the constructor, behind the
 * managed IAutoTextMacro interface.
 */
using GARRIMEX;
using GARRIMEX.PDF;

namespace GARRIMEX.Interop.PDF
{
    class CAutoTextMacro : GARRIMEX.NET.PDF.IAutoTextMacro
    {
        unsafe internal GARRIMEX.PDF.IAutoTextMacro* m_pNObj;

        unsafe internal CAutoTextMacro(GARRIMEX.PDF.IAutoTextMacro* pAutoTextMacro)
        { 
            m_pNObj = pAutoTextMacro; 
        }


    }
}
