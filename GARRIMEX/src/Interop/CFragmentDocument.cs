/*
 * Typed document wrapper over a native IFragmentDocument whose only own member is its constructor.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.Interop
{
    //
    // pseudo COM class: CFragmentDocument
    //
    internal class CFragmentDocument : CBaseDocument, GARRIMEX.NET.IFragmentDocument
    {
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer that was passed
        /// in.
        /// </summary>
        internal unsafe CFragmentDocument(IFragmentDocument* pFragmentDocument)
            : base((IBaseDocument*)pFragmentDocument)
        {
        }
        #endregion
    }
}
