/*
 * Carries a native GARRIMEX.PDF.IPDFEvent pointer in a managed IPDFEvent object; the class has no
 * disposal members and only holds the pointer.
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
	// pseudo COM class: CPDFEvent
	//
	internal class CPDFEvent : IPDFEvent
	{
		#region Internal Fields
		/// <summary>
		/// Assigned from the constructor argument as it is.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IPDFEvent* m_pNObj;
		#endregion

        #region Object Initialization

        /// <summary>
        /// Accepts null and makes no native call.
        /// </summary>
        internal unsafe CPDFEvent( GARRIMEX.PDF.IPDFEvent* pNObj )
		{
			m_pNObj = pNObj;
		}

        #endregion
	}
}
