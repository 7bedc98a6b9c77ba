/*
 * Wraps a native IUndoTransaction pointer for the managed IUndoTransaction interface and routes
 * disposal to ReleaseNative. Dispose(true) reaches it through Destroy and Dispose(false) calls it
 * directly, so both arguments end in the same release call.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CUndoTransaction : GARRIMEX.NET.Viewer.IUndoTransaction
    {
        internal unsafe GARRIMEX.Viewer.IUndoTransaction* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CUndoTransaction(GARRIMEX.Viewer.IUndoTransaction* pNObj)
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
        /// KeepAlive holds the object reachable until the method returns.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
