/*
 * Holds a native GARRIMEX.PDF.IAssociatedFiles pointer inside a managed IAssociatedFiles object;
 * the class defines no disposal, so the wrapper only carries the pointer for its lifetime.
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
	// pseudo COM class: CAssociatedFiles
	//
	internal class CAssociatedFiles : IAssociatedFiles
	{
		#region Internal Fields
		/// <summary>
		/// Set from the constructor argument, with no null check.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IAssociatedFiles* m_pNObj;
		#endregion

        #region Object Initialization

        /// <summary>
        /// No native call happens during construction.
        /// </summary>
        internal unsafe CAssociatedFiles( GARRIMEX.PDF.IAssociatedFiles* pAssociatedFiles)
        {
            m_pNObj = pAssociatedFiles;
        }

        #endregion
	}
}
