/*
 * Wraps a native IValRelInfo pointer for the managed IValRelInfo interface and sends disposal to
 * ReleaseNative. Dispose(true) goes through Destroy, while Dispose(false) calls ReleaseNative
 * directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CValRelInfo : GARRIMEX.NET.PDF.IValRelInfo
    {
        internal unsafe GARRIMEX.PDF.IValRelInfo* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CValRelInfo(GARRIMEX.PDF.IValRelInfo* pNObj)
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
