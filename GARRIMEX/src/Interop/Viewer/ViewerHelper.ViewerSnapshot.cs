/*
 * Wraps a native IViewerSnapshot pointer for the managed IViewerSnapshot interface and routes
 * disposal to ReleaseNative. Dispose(true) goes through Destroy and Dispose(false) calls it
 * directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CViewerSnapshot : GARRIMEX.NET.Viewer.IViewerSnapshot
    {
        internal unsafe GARRIMEX.Viewer.IViewerSnapshot* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CViewerSnapshot(GARRIMEX.Viewer.IViewerSnapshot* pNObj)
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
