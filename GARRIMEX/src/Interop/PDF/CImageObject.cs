/*
 * Wraps a native GARRIMEX.PDF.IImageObject pointer in a managed IImageObject and releases the
 * native object when the wrapper is disposed.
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
    // pseudo COM class: CImageObject
    //
    internal partial class CImageObject : IImageObject
    {
        #region Internal Fields
        /// <summary>
        /// Pointer taken from the constructor as it is, null included.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IImageObject* m_pNObj;
        #endregion

        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches release the native object, so disposing true and false behave alike; the
        /// attribute lets this method see corrupted-state exceptions from native code.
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

        internal unsafe CImageObject(GARRIMEX.PDF.IImageObject* pImageObject)
        {
            m_pNObj = pImageObject;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the wrapper alive until Dispose returns.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
