/*
 * Managed IMeasure wrapper around a native GARRIMEX.PDF.IMeasure pointer; Dispose and the private
 * DestroyObject both release the native object through ReleaseNativeObject.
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
using GARRIMEX.NET.PDF.Assembler;
using GARRIMEX.NET.PDF.Form;
using GARRIMEX.NET.PDF.Layers;
using GARRIMEX.NET.PDF.Misc;
using GARRIMEX.NET.PDF.Viewer;

namespace GARRIMEX.Interop.PDF
{
    //
    // pseudo COM class: CMeasure
    //
    internal partial class CMeasure : IMeasure
    {
        #region Internal Fields
        /// <summary>
        /// Set from the constructor argument without a null check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IMeasure* m_pNObj;
        #endregion
        #region Destruction

        /// <summary>
        /// Private path into the same release that Dispose uses.
        /// </summary>
        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both the disposing and non-disposing branches call ReleaseNativeObject, and the
        /// attribute opts the method into corrupted-state exceptions from native code.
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

        internal unsafe CMeasure(GARRIMEX.PDF.IMeasure* pNObj)
        {
            m_pNObj = pNObj;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The native release has already happened, so finalization is suppressed.
            GC.SuppressFinalize(this);
            // Keeps the wrapper alive until the end of Dispose.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
