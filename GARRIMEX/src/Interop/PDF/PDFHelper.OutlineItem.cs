/*
 * Wraps a native IOutlineItem pointer for the managed IOutlineItem interface and sends disposal to
 * ReleaseNative. Dispose(true) passes through Destroy, while Dispose(false) calls ReleaseNative
 * directly, so both arguments end in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class COutlineItem : GARRIMEX.NET.PDF.IOutlineItem
    {
        internal unsafe GARRIMEX.PDF.IOutlineItem* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe COutlineItem(GARRIMEX.PDF.IOutlineItem* pOutlineItem)
        {
            this.m_pNObj = pOutlineItem;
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
        /// SuppressFinalize stops a later finalizer call once Dispose(true) has finished, and
        /// KeepAlive keeps this object reachable until both calls return.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
