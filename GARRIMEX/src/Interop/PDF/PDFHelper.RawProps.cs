/*
 * Wraps a native IRawProps pointer for the managed IRawProps interface and sends disposal to
 * ReleaseNative. Dispose(true) reaches it through Destroy and Dispose(false) calls it directly, so
 * both arguments end in the same call.
 */
namespace GARRIMEX.Interop.PDF
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CRawProps : GARRIMEX.NET.PDF.IRawProps
    {
        internal unsafe GARRIMEX.PDF.IRawProps* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CRawProps(GARRIMEX.PDF.IRawProps* pNObj)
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
        /// SuppressFinalize stops a later finalizer call after Dispose(true), and KeepAlive keeps
        /// this object reachable until the method returns.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
