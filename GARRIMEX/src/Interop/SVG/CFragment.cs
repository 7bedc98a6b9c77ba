/*
 * Wraps a raw native SVG fragment pointer behind the managed disposable IFragment interface.
 */
using System;

using GARRIMEX;
using GARRIMEX.SVG;
using GARRIMEX.NET.SVG;

namespace GARRIMEX.Interop.SVG
{
    partial class CFragment : GARRIMEX.NET.SVG.IFragment
    {
        unsafe internal GARRIMEX.SVG.IFragment* m_pNObj;

        unsafe internal CFragment(GARRIMEX.SVG.IFragment* pNObj)
        { m_pNObj = pNObj; }


        public void Dispose()
        {
            Dispose(true);

            // Suppressing finalization stops the garbage collector from finalizing an object
            // already disposed here.
            GC.SuppressFinalize(this);
        }
    }
}
