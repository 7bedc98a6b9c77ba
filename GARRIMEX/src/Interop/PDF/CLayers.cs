/*
 * Holds a native GARRIMEX.PDF.ILayers pointer in a managed ILayers object; the class has no
 * disposal members.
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
	// pseudo COM class: CLayers
	//
	internal class CLayers : ILayers
	{
		#region Internal Fields
		internal unsafe GARRIMEX.PDF.ILayers* m_pNObj;
		#endregion
        #region Object Initialization

        /// <summary>
        /// Stores the pointer as given, null included; nothing native is called.
        /// </summary>
        internal unsafe CLayers( GARRIMEX.PDF.ILayers* pLayers )
        {
            m_pNObj = pLayers;
        }


        #endregion
	}
}
