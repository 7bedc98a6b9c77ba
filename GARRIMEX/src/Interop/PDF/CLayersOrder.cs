/*
 * Keeps a native GARRIMEX.PDF.ILayersOrder pointer in a managed ILayersOrder object; no disposal
 * is defined, so it only carries the pointer.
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


namespace GARRIMEX.Interop.PDF
{
	//
	// pseudo COM class: CLayersOrder
	//
	internal class CLayersOrder : ILayersOrder
	{
		#region Internal Fields
		internal unsafe GARRIMEX.PDF.ILayersOrder* m_pNObj;
		#endregion

        #region Object Initialization

        /// <summary>
        /// Just stores the pointer, accepting null, with no native call.
        /// </summary>
        internal unsafe CLayersOrder( GARRIMEX.PDF.ILayersOrder* pLayersOrder )
        {
            m_pNObj = pLayersOrder;
        }

        #endregion
	}
}
