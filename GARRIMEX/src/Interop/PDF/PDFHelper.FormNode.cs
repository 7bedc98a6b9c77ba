/*
 * Wraps a native IFormNode pointer for the managed IFormNode interface and routes disposal to
 * ReleaseNative. Dispose(true) reaches it through Destroy and Dispose(false) calls it directly, so
 * either argument ends in the same release call.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class CFormNode : GARRIMEX.NET.PDF.IFormNode
    {
        internal unsafe GARRIMEX.PDF.IFormNode* m_pNObj;

        private void Destroy()
        {
            this.ReleaseNative();
        }

        internal unsafe CFormNode(GARRIMEX.PDF.IFormNode* pFormNode)
        {
            this.m_pNObj = pFormNode;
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
        /// KeepAlive holds this object reachable until the method returns.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
