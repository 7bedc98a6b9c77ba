/*
 * Holds a native GARRIMEX.XHTML.IImportProvider pointer in a managed IImportProvider; the
 * constructor only stores it, null included, and no disposal is defined.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.Interop.XHTML
{
	//
	// pseudo COM class: CImportProvider
	//
	internal class CImportProvider : IImportProvider
	{
		#region Internal Fields
		internal unsafe GARRIMEX.XHTML.IImportProvider* m_pNObj;
		#endregion

        #region Object Initialization

        internal unsafe CImportProvider( GARRIMEX.XHTML.IImportProvider* pNObj )
		{
			m_pNObj = pNObj;
		}


        #endregion
	}
}
