/*
 * Wraps a native GARRIMEX.PDF.ILayer pointer in a managed ILayer; disposing the wrapper releases
 * the native object through ReleaseNativeObject.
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
    // pseudo COM class: CLayer
    //
    internal partial class CLayer : ILayer
    {
        #region Internal Fields
        /// <summary>
        /// Native pointer stored by the constructor without a check.
        /// </summary>
        internal unsafe GARRIMEX.PDF.ILayer* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches perform the same release; the attribute lets corrupted-state exceptions,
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

        internal unsafe CLayer(GARRIMEX.PDF.ILayer* pLayer)
        {
            m_pNObj = pLayer;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The release is done, so finalization is suppressed.
            GC.SuppressFinalize(this);
            // Prevents the wrapper from being collected while Dispose runs.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
