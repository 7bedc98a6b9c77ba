/*
 * Managed wrapper that keeps a raw bitmap-data interface pointer and exposes it through the
 * managed IBitmapData interface.
 */
using System;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.Interop
{
    internal unsafe partial class CBitmapData : IBitmapData
    {
        internal GARRIMEX.Graphics.IBitmapData* m_pNObj;
        internal CBitmapData(GARRIMEX.Graphics.IBitmapData* pBitmapData)
        {
            // Stores the pointer exactly as passed in.
            m_pNObj = pBitmapData;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
