/*
 * Wraps a raw native SVG load-provider pointer, stored unchanged by the constructor, behind the
 * managed ILoadProvider interface.
 */
using GARRIMEX;
using GARRIMEX.SVG;
using GARRIMEX.NET.SVG;

namespace GARRIMEX.Interop.SVG
{
    class CLoadProvider : GARRIMEX.NET.SVG.ILoadProvider
    {
        unsafe internal GARRIMEX.SVG.ILoadProvider* m_pNObj;

        unsafe internal CLoadProvider(GARRIMEX.SVG.ILoadProvider* pNObj)
        { m_pNObj = pNObj; }
    }
}
