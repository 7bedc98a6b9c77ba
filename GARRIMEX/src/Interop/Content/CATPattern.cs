/*
 * Wraps a raw native pattern pointer, stored unchanged by the constructor, behind the managed
 * IATPattern interface.
 */
using GARRIMEX;
using GARRIMEX.Content;

namespace GARRIMEX.Interop.Content
{
    class CATPattern : GARRIMEX.NET.Content.IATPattern
    {
        unsafe internal GARRIMEX.Content.IATPattern* m_pNObj;

        unsafe internal CATPattern(GARRIMEX.Content.IATPattern* pATPattern)
        { m_pNObj = pATPattern; }


    }
}
