/*
 * Managed IMeasureViewport object over a native GARRIMEX.PDF.IMeasureViewport pointer; disposal
 * releases the native object through ReleaseNativeObject.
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
    // pseudo COM class: CMeasureViewport
    //
    internal partial class CMeasureViewport : IMeasureViewport
    {
        #region Internal Fields
        /// <summary>
        /// Native pointer from the constructor, kept without validation.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IMeasureViewport* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches perform the same release; the attribute lets this method observe
        /// corrupted-state exceptions, such as access violations, from native code.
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

        internal unsafe CMeasureViewport(GARRIMEX.PDF.IMeasureViewport* pNObj)
        {
            m_pNObj = pNObj;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The native object is released above, so finalization is suppressed.
            GC.SuppressFinalize(this);
            // Keeps this wrapper reachable until the calls above complete.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
