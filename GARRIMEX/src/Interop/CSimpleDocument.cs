/*
 * Typed document wrapper over a native ISimpleDocument whose only own member is its constructor.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
    //
    // pseudo COM class: CSimpleDocument
    //
    internal class CSimpleDocument : CBaseDocument, GARRIMEX.NET.ISimpleDocument
    {
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer.
        /// </summary>
        internal unsafe CSimpleDocument(ISimpleDocument* pSimpleDocument)
            : base((IBaseDocument*)pSimpleDocument)
        {
        }

        #endregion
    }
}
