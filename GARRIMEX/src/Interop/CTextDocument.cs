/*
 * Typed document wrapper over a native ITextDocument whose only own member is its constructor.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
    //
    // pseudo COM class: CTextDocument
    //
    internal class CTextDocument : CBaseDocument, GARRIMEX.NET.ITextDocument
    {
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer.
        /// </summary>
        internal unsafe CTextDocument(ITextDocument* pTextDocument)
            : base((IBaseDocument*)pTextDocument)
        {
        }

        #endregion
    }
}
