/*
 * Holds a raw pointer to a region interface and presents it to managed callers as IRegion.
 */
using System;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.Interop
{
    internal unsafe partial class CRegion : IRegion
    {
        internal GARRIMEX.Graphics.IRegion* m_pNObj;
        internal CRegion(GARRIMEX.Graphics.IRegion* pRegion)
        {
            m_pNObj = pRegion;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
