/*
 * Layout-side wrappers over native objects. CDocument passes its pointer to CBaseDocument, while
 * the placeholder, decoration element, layer and provider each keep their own pointer in m_pNObj.
 * The decoration element and the provider also implement disposal: it runs InternalDispose for
 * either value of the disposing flag and then suppresses finalization.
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

namespace GARRIMEX.Interop.Layout{
	unsafe class CDocument:CBaseDocument,GARRIMEX.NET.Layout.IDocument
		{
		#region Constructor

		/// <summary>
		/// The Layout IDocument pointer is cast to IBaseDocument with no runtime check, so the base
		/// class reaches the native object through that interface.
		/// </summary>
		internal CDocument(GARRIMEX.Layout.IDocument *pDocument):base((IBaseDocument*)pDocument)
			{
			}
		#endregion
		}
	unsafe class CPlaceholder:GARRIMEX.NET.Layout.IPlaceholder {
		internal GARRIMEX.Layout.IPlaceholder *m_pNObj;
		internal CPlaceholder(GARRIMEX.Layout.IPlaceholder *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe partial class CDecoElement:GARRIMEX.NET.Layout.IDecoElement {
		internal GARRIMEX.Layout.IDecoElement *m_pNObj;
		internal CDecoElement(GARRIMEX.Layout.IDecoElement *pNObj)
				{
				m_pNObj=pNObj;
				}

		/// <summary>
		/// The attribute lets corrupted-state exceptions raised by native code, such as access
		/// violations, reach handlers for this method on .NET Framework.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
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
				// KeepAlive holds the wrapper reachable until disposal has finished using it.
				GC.KeepAlive(this);
				}
		}
	unsafe class CLayer:GARRIMEX.NET.Layout.ILayer {
		internal GARRIMEX.Layout.ILayer *m_pNObj;
		internal CLayer(GARRIMEX.Layout.ILayer *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe partial class CProvider:GARRIMEX.NET.Layout.IProvider {
		internal GARRIMEX.Layout.IProvider *m_pNObj;
		internal CProvider(GARRIMEX.Layout.IProvider *pNObj)
				{
				m_pNObj=pNObj;
				}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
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
				GC.KeepAlive(this);
				}
		}
}
