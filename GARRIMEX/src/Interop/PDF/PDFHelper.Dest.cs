/*
 * Wraps a native IDest pointer for the managed IDest interface and routes disposal to
 * ReleaseNative. Dispose(true) goes through Destroy, while Dispose(false) calls ReleaseNative
 * directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CDest : GARRIMEX.NET.PDF.IDest
    {
        internal unsafe GARRIMEX.PDF.IDest* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CDest(GARRIMEX.PDF.IDest* pDest)
        {
            this.m_pNObj = pDest;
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
        /// Once Dispose(true) has run, SuppressFinalize keeps the runtime from calling a finalizer,
        /// and KeepAlive holds the object reachable until the method returns.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
