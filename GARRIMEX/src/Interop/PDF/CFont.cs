/*
 * Managed IFont over a native GARRIMEX.PDF.IFont pointer; disposing it releases the native object.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;

namespace GARRIMEX.Interop.PDF
{
    //
    // pseudo COM class: CFont
    //
    internal partial class CFont : IFont
    {
        #region Internal Fields
        /// <summary>
        /// Raw pointer set by the constructor without a null check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IFont* m_pNObj;
        #endregion

        #region Destruction

        /// <summary>
        /// Private route into the same release.
        /// </summary>
        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches perform the same release, so disposal works the same with disposing true
        /// or false.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNativeObject();
            }
            else
            {
                ReleaseNativeObject();
            }
        }


        #endregion

        #region Object Initialization

        internal unsafe CFont(GARRIMEX.PDF.IFont* pFont)
        {
            m_pNObj = pFont;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The native object is already released, so finalization is suppressed.
            GC.SuppressFinalize(this);
            // Keeps the wrapper reachable until the release calls return.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
