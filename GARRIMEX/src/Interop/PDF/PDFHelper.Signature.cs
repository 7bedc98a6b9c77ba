/*
 * Wraps a native ISignature pointer for the managed ISignature interface and routes disposal to
 * ReleaseNative. Dispose(true) goes through Destroy and Dispose(false) calls ReleaseNative
 * directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CSignature : GARRIMEX.NET.PDF.ISignature
    {
        internal unsafe GARRIMEX.PDF.ISignature* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CSignature(GARRIMEX.PDF.ISignature* pSignature)
        {
            this.m_pNObj = pSignature;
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
        /// and KeepAlive holds this object reachable until both calls return.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
