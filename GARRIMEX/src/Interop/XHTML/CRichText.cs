/*
 * Wraps a native GARRIMEX.XHTML.IRichText pointer in a managed IRichText and releases the native
 * object when disposed.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.Interop.XHTML
{
    //
    // pseudo COM class: CRichText
    //
    internal partial class CRichText : IRichText
    {
        #region Internal Fields
        /// <summary>
        /// Set by the constructor without a null check.
        /// </summary>
        internal unsafe GARRIMEX.XHTML.IRichText* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches call ReleaseNativeObject, so disposal behaves the same for either flag
        /// value.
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

        internal unsafe CRichText(GARRIMEX.XHTML.IRichText* pNObj)
        {
            m_pNObj = pNObj;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the release.
            GC.SuppressFinalize(this);
            // Keeps this wrapper reachable until Dispose has finished the release.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
