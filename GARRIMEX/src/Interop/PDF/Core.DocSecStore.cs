/*
 * Gives the managed IDocSecStore interface a native IDocSecStore pointer set by the constructor,
 * and routes disposal to ReleaseNative. Dispose(true) reaches it through Destroy and
 * Dispose(false) calls it directly, so both arguments end in the same call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CDocSecStore : GARRIMEX.NET.PDF.IDocSecStore
    {
        internal unsafe GARRIMEX.PDF.IDocSecStore* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CDocSecStore(GARRIMEX.PDF.IDocSecStore* pNObj)
        {
            this.m_pNObj = pNObj;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                this.ReleaseNative();
            }
            else
            {
                this.Destroy();
            }
        }

        /// <summary>
        /// SuppressFinalize stops a later finalizer call once Dispose(true) has run, and KeepAlive
        /// keeps this object reachable until both calls return.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
