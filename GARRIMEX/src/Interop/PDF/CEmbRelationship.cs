/*
 * Managed IEmbRelationship wrapper over a native GARRIMEX.PDF.IEmbRelationship pointer; Dispose
 * and the private DestroyObject both lead to ReleaseNativeObject.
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
    // pseudo COM class: CEmbRelationship
    //
    internal partial class CEmbRelationship : IEmbRelationship
    {
        #region Internal Fields
        /// <summary>
        /// Native pointer from the constructor, kept without validation.
        /// </summary>
        internal unsafe GARRIMEX.PDF.IEmbRelationship* m_pNObj;
        #endregion
        #region Destruction

        /// <summary>
        /// Private entry into the same release that Dispose performs.
        /// </summary>
        private void DestroyObject()
        {
            ReleaseNativeObject();
        }

        /// <summary>
        /// Both branches call ReleaseNativeObject, so the native object is released the same way
        /// whether disposing is true or false; the attribute opts the method into corrupted-state
        /// exceptions from native code.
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

        internal unsafe CEmbRelationship(GARRIMEX.PDF.IEmbRelationship* pEmbRelationship)
        {
            m_pNObj = pEmbRelationship;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The release is done, so finalization is suppressed.
            GC.SuppressFinalize(this);
            // Keeps the wrapper reachable until Dispose returns.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
