/*
 * Managed IRichTextStyle wrapper over a native GARRIMEX.XHTML.IRichTextStyle pointer; Dispose and
 * the private DestroyObject both end in ReleaseNativeObject.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.Interop.XHTML
{
    //
    // pseudo COM class: CRichTextStyle
    //
    internal partial class CRichTextStyle : IRichTextStyle
    {
        #region Internal Fields
        /// <summary>
        /// Native pointer stored as given by the constructor.
        /// </summary>
        internal unsafe GARRIMEX.XHTML.IRichTextStyle* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches perform the same release; the attribute lets this method see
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

        internal unsafe CRichTextStyle(GARRIMEX.XHTML.IRichTextStyle* pNObj)
        {
            m_pNObj = pNObj;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Stops the wrapper from being finalized before Dispose completes.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
