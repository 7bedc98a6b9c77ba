/*
 * Wraps a raw pointer to a native IBitmap, and sends both release paths, the client's Dispose and
 * the finalizer, through ReleaseNativeObject.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using GARRIMEX.NET;
using GARRIMEX.NET.Content;


namespace GARRIMEX.Interop.Content
{
    partial class CBitmap : IBitmap
    {
        internal unsafe GARRIMEX.Content.IBitmap* m_pNObj;

        /// <summary>
        /// Runs on the finalizer thread only when the client never disposed, or when Dispose(true)
        /// threw before finalization was suppressed.
        /// </summary>
        ~CBitmap()
        { Dispose(false); }

        private void Destruct()
        { ReleaseNativeObject(); }

        internal unsafe CBitmap(GARRIMEX.Content.IBitmap* pBitmap)
        { m_pNObj = pBitmap; }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDeterministic)
        {
            if (bDeterministic)
                { ReleaseNativeObject(); }
            else
                { ReleaseNativeObject(); }

        } // method Dispose

        // Client-side dispose
        public void Dispose()
        {
            Dispose(true); // this indicates that Dispose is called from client
            GC.SuppressFinalize(this); // implies: GC.KeepAlive(this)
            // Keeps this wrapper reachable until Dispose(true) has returned, so the finalizer
            // cannot start while the release is still running.
            GC.KeepAlive(this);
        } // method Dispose


    } // class CBitmap



} // namespace GARRIMEX.Interop.Content
