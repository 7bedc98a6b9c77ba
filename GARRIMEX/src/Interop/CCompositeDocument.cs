/*
 * Typed document wrapper over a native ICompositeDocument whose only own member is its
 * constructor.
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
	// pseudo COM class: CCompositeDocument
	//
	internal class CCompositeDocument : CBaseDocument, GARRIMEX.NET.ICompositeDocument
	{
        #region Object Initialization

        /// <summary>
        /// The pointer cast keeps the address, so the base gets the same pointer that was passed
        /// in.
        /// </summary>
        internal unsafe CCompositeDocument(ICompositeDocument* pCompositeDocument)
            : base((IBaseDocument*)pCompositeDocument)
        {
        }
        #endregion

    }
}
