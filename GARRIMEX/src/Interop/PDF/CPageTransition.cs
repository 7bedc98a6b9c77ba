/*
 * Wraps a raw pointer to a native IPageTransition behind IPageTransition; the client's Dispose and
 * the finalizer each end in ReleaseNativeObject.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using GARRIMEX.NET;
using GARRIMEX.NET.Content;
using GARRIMEX.NET.PDF;
using GARRIMEX.Interop.Content;


namespace GARRIMEX.Interop.PDF
{
    partial class CPageTransition : IPageTransition
    {
        internal unsafe GARRIMEX.PDF.IPageTransition* m_pNObj;

        /// <summary>
        /// Runs on the finalizer thread only if finalization was not suppressed, meaning no
        /// successful client Dispose happened first.
        /// </summary>
        ~CPageTransition()
        { Dispose(false); }

        /// <summary>
        /// Private; takes the same release step as both Dispose paths.
        /// </summary>
        private void Destruct()
        { ReleaseNativeObject(); }

        internal unsafe CPageTransition(GARRIMEX.PDF.IPageTransition* pPageTransition)
        { m_pNObj = pPageTransition; }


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
            // Does the release before finalization is suppressed, so a failure here still leaves
            // the finalizer in place to try again.
            Dispose(true); // this indicates that Dispose is called from client
            GC.SuppressFinalize(this); // implies: GC.KeepAlive(this)
            // Stops the runtime from treating this object as unreachable before Dispose(true) has
            // returned.
            GC.KeepAlive(this);
        } // method Dispose


    } // class CPageTransition



} // namespace GARRIMEX.Interop.PDF
