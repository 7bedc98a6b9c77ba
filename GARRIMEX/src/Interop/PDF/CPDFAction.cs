/*
 * Wraps a native GARRIMEX.PDF.IPDFAction pointer in a managed IPDFAction, with Dispose and the
 * private DestroyObject both leading to ReleaseNativeObject.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.PDF;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.PDF.Action;

namespace GARRIMEX.Interop.PDF
{
    //
    // pseudo COM class: CPDFAction
    //
    internal partial class CPDFAction : IPDFAction
    {
        #region Internal Fields
        /// <summary>
        /// Raw pointer taken from the constructor without a check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IPDFAction* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches release the native object, so the disposing flag does not change the
        /// outcome.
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

        /// <summary>
        /// Only stores the pointer; no native call is made here.
        /// </summary>
        internal unsafe CPDFAction(GARRIMEX.PDF.IPDFAction* pPDFAction)
        {
            m_pNObj = pPDFAction;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the release.
            GC.SuppressFinalize(this);
            // Keeps the wrapper alive until Dispose returns.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
