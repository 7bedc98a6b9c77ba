/*
 * Wraps a native IViewableDocument pointer for the managed IViewableDocument interface and sends
 * disposal to ReleaseNative. Dispose(true) goes through Destroy, while Dispose(false) calls
 * ReleaseNative directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CViewableDocument : GARRIMEX.NET.Viewer.IViewableDocument
    {
        internal unsafe GARRIMEX.Viewer.IViewableDocument* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CViewableDocument(GARRIMEX.Viewer.IViewableDocument* pViewableDocument)
        {
            this.m_pNObj = pViewableDocument;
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
