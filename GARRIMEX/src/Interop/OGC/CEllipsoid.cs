/*
 * Managed IEllipsoid object backed by a native GARRIMEX.OGC.IEllipsoid pointer; its Dispose and
 * its private DestroyObject both release the native object through ReleaseNativeObject.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.OGC;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.PDF.Action;

namespace GARRIMEX.Interop.OGC
{
    //
    // pseudo COM class: CEllipsoid
    //
    internal partial class CEllipsoid : IEllipsoid
    {
        #region Internal Fields
        /// <summary>
        /// Pointer handed in by the constructor; null is stored as it is.
        /// </summary>
        internal unsafe GARRIMEX.OGC.IEllipsoid* m_pNObj;
        #endregion
        #region Destruction

        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// The disposing flag changes nothing here: either value releases the native object, and
        /// the attribute lets the method see corrupted-state exceptions from native code.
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

        internal unsafe CEllipsoid(GARRIMEX.OGC.IEllipsoid* pNObj)
        {
            m_pNObj = pNObj;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this object alive until the release above is done.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
