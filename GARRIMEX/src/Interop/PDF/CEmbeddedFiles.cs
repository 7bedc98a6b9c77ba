/*
 * Carries a native GARRIMEX.PDF.IEmbeddedFiles pointer in a managed IEmbeddedFiles object; the
 * class has no disposal members, so it only holds the pointer.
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
	// pseudo COM class: CEmbeddedFiles
	//
	internal class CEmbeddedFiles : IEmbeddedFiles
	{
		#region Internal Fields
		/// <summary>
		/// Taken from the constructor argument as it is.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IEmbeddedFiles* m_pNObj;
		#endregion

        #region Object Initialization

        /// <summary>
        /// Only stores the pointer: a null pointer is accepted and no native call is made.
        /// </summary>
        internal unsafe CEmbeddedFiles( GARRIMEX.PDF.IEmbeddedFiles* pEmbeddedFiles )
        {
            m_pNObj = pEmbeddedFiles;
        }

        #endregion
	}
}
