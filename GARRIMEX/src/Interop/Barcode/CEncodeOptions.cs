/*
 * Keeps a native GARRIMEX.Barcode.IEncodeOptions pointer inside a managed IEncodeOptions object;
 * the class has no disposal members, so it only carries the pointer.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.Barcode;

namespace GARRIMEX.Interop.Barcode
{
    //
    // pseudo COM class: CEncodeOptions
    //
    internal class CEncodeOptions : IEncodeOptions
    {
        #region Internal Fields
        internal unsafe GARRIMEX.Barcode.IEncodeOptions* m_pNObj;
        #endregion

        #region Object Initialization

        /// <summary>
        /// Only stores the pointer; null is accepted as it is and no native call is made.
        /// </summary>
        internal unsafe CEncodeOptions(GARRIMEX.Barcode.IEncodeOptions* pNObj)
        {
            m_pNObj = pNObj;
        }

        #endregion
    }
}
