/*
 * Wraps a raw native SVG document pointer behind the managed disposable IDocument interface.
 */
using System;

using GARRIMEX;
using GARRIMEX.SVG;
using GARRIMEX.NET.SVG;

namespace GARRIMEX.Interop.SVG
{
    partial class CDocument : GARRIMEX.NET.SVG.IDocument
    {
        unsafe internal GARRIMEX.SVG.IDocument* m_pNObj;

        unsafe internal CDocument(GARRIMEX.SVG.IDocument* pNObj)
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
