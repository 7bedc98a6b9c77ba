/*
 * Wraps a native IDynNote pointer for the managed IDynNote interface and routes disposal to
 * ReleaseNative. Dispose(true) goes through Destroy and Dispose(false) calls it directly, so both
 * arguments end in the same release call.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CDynNote : GARRIMEX.NET.Viewer.IDynNote
    {
        internal unsafe GARRIMEX.Viewer.IDynNote* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CDynNote(GARRIMEX.Viewer.IDynNote* pNObj)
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
        /// KeepAlive holds this object reachable until both calls return.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
