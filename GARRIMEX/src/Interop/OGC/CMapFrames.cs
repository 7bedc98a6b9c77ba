/*
 * Keeps a native GARRIMEX.OGC.IMapFrames pointer in a managed IMapFrames object; there are no
 * disposal members, so it only carries the pointer.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.OGC;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.PDF.Action;

namespace GARRIMEX.Interop.OGC
{
	//
	// pseudo COM class: CMapFrames
	//
	internal class CMapFrames : IMapFrames
	{
		#region Internal Fields
		internal unsafe GARRIMEX.OGC.IMapFrames* m_pNObj;
		#endregion

        #region Object Initialization

        /// <summary>
        /// Stores the pointer as given, null included; no native call is made.
        /// </summary>
        internal unsafe CMapFrames( GARRIMEX.OGC.IMapFrames* pNObj )
        {
            m_pNObj = pNObj;
        }

        #endregion
	}
}
