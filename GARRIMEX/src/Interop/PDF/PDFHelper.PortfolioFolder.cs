/*
 * Wraps a native IPortfolioFolder pointer for the managed IPortfolioFolder interface and routes
 * disposal to ReleaseNative. Dispose(true) goes through Destroy, Dispose(false) calls
 * ReleaseNative directly, and so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CPortfolioFolder : GARRIMEX.NET.PDF.IPortfolioFolder
    {
        internal unsafe GARRIMEX.PDF.IPortfolioFolder* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CPortfolioFolder(GARRIMEX.PDF.IPortfolioFolder* pNObj)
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
        /// After Dispose(true), SuppressFinalize keeps the runtime from calling a finalizer, and
        /// KeepAlive holds the object reachable until both calls have returned.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
