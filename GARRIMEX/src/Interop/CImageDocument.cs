/*
 * Typed document wrapper over a native IImageDocument whose only own member is its constructor.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
    //
    // pseudo COM class: CImageDocument
    //
    internal class CImageDocument : CBaseDocument, GARRIMEX.NET.IImageDocument
    {
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer.
        /// </summary>
        internal unsafe CImageDocument(IImageDocument* pImageDocument)
            : base((IBaseDocument*)pImageDocument)
        {
        }
        #endregion

    }
}
