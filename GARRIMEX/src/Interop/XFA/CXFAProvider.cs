/*
 * XFA wrappers for a form, document, form node and tools. The form and tools store a native
 * pointer in m_pNObj, the document passes its pointer to CBaseDocument, and the form node also
 * disposes through InternalDispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARRIMEX;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.XPS;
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

namespace GARRIMEX.Interop.XFA{
	unsafe class CForm:GARRIMEX.NET.XFA.IForm {
		internal GARRIMEX.XFA.IForm *m_pNObj;
		internal CForm(GARRIMEX.XFA.IForm *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CDocument:CBaseDocument,GARRIMEX.NET.XFA.IDocument {
		#region Constructor
		/// <summary>
		/// The base-document pointer is handed on as given, and this class keeps no pointer field
		/// of its own.
		/// </summary>
		internal CDocument(IBaseDocument* pDocument):base(pDocument)
			{
			}
		#endregion
		}
	unsafe partial class CFormNode:GARRIMEX.NET.XFA.IFormNode {
		internal GARRIMEX.XFA.IFormNode *m_pNObj;
		internal CFormNode(GARRIMEX.XFA.IFormNode *pNObj)
				{
				m_pNObj=pNObj;
				}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				// Either value of the disposing flag leads to InternalDispose.
				if (disposing)
					{
					InternalDispose ();
					}
				else
					{
					InternalDispose ();
					}
				}

		public  void Dispose()
				{
				Dispose(true);
				System.GC.SuppressFinalize(this);
				// KeepAlive keeps the node reachable until disposal returns.
				GC.KeepAlive(this);
				}
		}
	unsafe class CXFATools:GARRIMEX.NET.XFA.IXFATools {
		internal GARRIMEX.XFA.IXFATools *m_pNObj;
		internal CXFATools(GARRIMEX.XFA.IXFATools *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
}
