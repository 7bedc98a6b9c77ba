/*
 * Wraps a native IThumbButton pointer for the managed IThumbButton interface and sends disposal to
 * ReleaseNative. Dispose(true) passes through Destroy and Dispose(false) calls ReleaseNative
 * directly, so either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.Viewer
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CThumbButton : GARRIMEX.NET.Viewer.IThumbButton
    {
        internal unsafe GARRIMEX.Viewer.IThumbButton* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CThumbButton(GARRIMEX.Viewer.IThumbButton* pThumbButton)
        {
            this.m_pNObj = pThumbButton;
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
