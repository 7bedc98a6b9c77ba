/*
 * Typed document wrapper over a native IAcquisitionDocument whose only own member is its
 * constructor.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
    //
    // pseudo COM class: CAcquisitionDocument
    //
    internal class CAcquisitionDocument : CBaseDocument, GARRIMEX.NET.IAcquisitionDocument
    {
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer that was passed
        /// in.
        /// </summary>
        internal unsafe CAcquisitionDocument(IAcquisitionDocument* pAcquisitionDocument)
            : base((IBaseDocument*)pAcquisitionDocument)
        {
        }

        #endregion
    }
}
