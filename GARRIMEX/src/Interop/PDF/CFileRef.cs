/*
 * Wraps a native GARRIMEX.PDF.IFileRef pointer in a managed IFileRef, releasing the native object
 * when the wrapper is disposed.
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
    // pseudo COM class: CFileRef
    //
    internal partial class CFileRef : IFileRef
    {
        #region Internal Fields
        /// <summary>
        /// Stored straight from the constructor, null included.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IFileRef* m_pNObj;
        #endregion
        #region Destruction

        /// <summary>
        /// Private route to the same ReleaseNativeObject call that Dispose uses.
        /// </summary>
        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// The disposing flag does not change the outcome: both branches release the native object,
        /// and the attribute lets the method observe corrupted-state exceptions from native code.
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

        internal unsafe CFileRef(GARRIMEX.PDF.IFileRef* pFileRef)
        {
            m_pNObj = pFileRef;
        }


        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Finalization is turned off after the release.
            GC.SuppressFinalize(this);
            // Keeps the wrapper alive until Dispose has finished.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
