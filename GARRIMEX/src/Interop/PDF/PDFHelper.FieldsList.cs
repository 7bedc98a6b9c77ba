/*
 * Wraps a native IFieldsList pointer for the managed IFieldsList interface and sends disposal to
 * ReleaseNative. Dispose(true) goes through Destroy and Dispose(false) calls ReleaseNative
 * directly, so both arguments end in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CFieldsList : GARRIMEX.NET.PDF.IFieldsList
    {
        internal unsafe GARRIMEX.PDF.IFieldsList* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CFieldsList(GARRIMEX.PDF.IFieldsList* pFieldsList)
        {
            this.m_pNObj = pFieldsList;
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
        /// this object reachable until both calls have returned.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
