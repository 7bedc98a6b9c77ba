/*
 * Wraps a raw drawing-context interface pointer so managed code can use it as the managed
 * IDrawingContext.
 */
using System;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.Interop
{
    internal unsafe partial class CDrawingContext : IDrawingContext
    {
        internal GARRIMEX.Graphics.IDrawingContext* m_pNObj;
        internal CDrawingContext(GARRIMEX.Graphics.IDrawingContext* pDrawingContext)
        {
            m_pNObj = pDrawingContext;
        }

        public void Dispose()
        {
            // Explicit disposal passes true, and the runtime is then told not to finalize this
            // object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
