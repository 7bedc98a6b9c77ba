/*
 * Wraps a native PDF document by handing its pointer straight to CBaseDocument, on which the PDF
 * IDocument interface is layered. The constructor adds no state of its own.
 */
using System.Runtime.ExceptionServices;
using GARRIMEX;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.XPS;
using GARRIMEX.NET.Layout;
using GARRIMEX.NET.OOXML;
using GARRIMEX.Interop.PDF;
using GARRIMEX.Interop.Layout;
using GARRIMEX.Interop.XPS;
using GARRIMEX.Interop.OOXML;
using GARRIMEX.Interop.NAV;
using GARRIMEX.Interop.Media;
using GARRIMEX.Interop.XFA;
using GARRIMEX.Interop.JS;

#pragma warning disable 1591

namespace GARRIMEX.Interop.PDF{
	unsafe class CDocument:CBaseDocument,GARRIMEX.NET.PDF.IDocument {
		#region Constructor

		internal CDocument(IBaseDocument* pDocument):base(pDocument)
			{
			}
		#endregion
		}
}
