/*
 * Wraps a native GARRIMEX.PDF.IFonts pointer in a managed IFonts object; Dispose and DestroyObject
 * both hand the release to ReleaseNativeObject.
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

namespace GARRIMEX.Interop.PDF
{
    //
    // pseudo COM class: CFonts
    //
    internal partial class CFonts : IFonts
    {
        #region Internal Fields
        /// <summary>
        /// Native pointer from the constructor, kept without a check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IFonts* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches run the same release, and the attribute lets corrupted-state exceptions,
        /// such as access violations, from native code reach this method.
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

        internal unsafe CFonts(GARRIMEX.PDF.IFonts* pFonts)
        {
            m_pNObj = pFonts;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // No finalization is needed after this explicit release.
            GC.SuppressFinalize(this);
            // Stops the wrapper from being finalized before Dispose completes.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
