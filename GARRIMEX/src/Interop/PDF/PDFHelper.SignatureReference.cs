/*
 * Wraps a native ISignatureReference pointer for the managed ISignatureReference interface and
 * sends disposal to ReleaseNative. Dispose(true) passes through Destroy, while Dispose(false)
 * calls ReleaseNative directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CSignatureReference : GARRIMEX.NET.PDF.ISignatureReference
    {
        internal unsafe GARRIMEX.PDF.ISignatureReference* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CSignatureReference(GARRIMEX.PDF.ISignatureReference* pSignatureReference)
        {
            this.m_pNObj = pSignatureReference;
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
        /// SuppressFinalize stops a later finalizer call after Dispose(true) has finished, and
        /// KeepAlive keeps this object reachable until both calls have returned.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
