/*
 * Managed IImages object backed by a native GARRIMEX.PDF.IImages pointer; explicit disposal and
 * the private DestroyObject both end in ReleaseNativeObject.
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
    // pseudo COM class: CImages
    //
    internal partial class CImages : IImages
    {
        #region Internal Fields
        /// <summary>
        /// Raw pointer set in the constructor without a null check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IImages* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// The disposing flag does not choose the behaviour, because either value releases the
        /// native object.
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

        internal unsafe CImages(GARRIMEX.PDF.IImages* pImages)
        {
            m_pNObj = pImages;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed since the release has happened.
            GC.SuppressFinalize(this);
            // Keeps this object reachable until Dispose has done its work.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
