/*
 * XPS wrappers over native objects. The image, font, resources, page, named destinations, outline
 * item, document structure, signatures, signature spots, documents and core properties each store
 * a pointer in m_pNObj. CDocument and CPackage instead pass their pointer to CBaseDocument. The
 * image, font, page, signature and signature spot dispose through InternalDispose whatever the
 * disposing flag, then suppress finalization and keep the wrapper alive until that returns.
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

namespace GARRIMEX.Interop.XPS{
	unsafe partial class CImage:GARRIMEX.NET.XPS.IImage {
		internal GARRIMEX.XPS.IImage *m_pNObj;
		/// <summary>
		/// The image pointer is kept as passed, with no null check.
		/// </summary>
		internal CImage(GARRIMEX.XPS.IImage *pImage)
				{
				m_pNObj=pImage;
				}

		/// <summary>
		/// The attribute allows corrupted-state exceptions raised by native code during disposal,
		/// such as access violations, to be observed by handlers for this method on .NET Framework.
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
				GC.KeepAlive(this);
				}
		}
	unsafe partial class CFont:GARRIMEX.NET.XPS.IFont {
		internal GARRIMEX.XPS.IFont *m_pNObj;
		internal CFont(GARRIMEX.XPS.IFont *pFont)
				{
				m_pNObj=pFont;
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
				// KeepAlive keeps the font reachable until disposal and SuppressFinalize are done.
				GC.KeepAlive(this);
				}
		}
	/// <summary>
	/// The resources wrapper has no disposal of its own; it only carries the pointer.
	/// </summary>
	unsafe class CResources:GARRIMEX.NET.XPS.IResources {
		internal GARRIMEX.XPS.IResources *m_pNObj;
		internal CResources(GARRIMEX.XPS.IResources *pResources)
				{
				m_pNObj=pResources;
				}
		}
	unsafe partial class CPage:GARRIMEX.NET.XPS.IPage {
		internal GARRIMEX.XPS.IPage *m_pNObj;
		internal CPage(GARRIMEX.XPS.IPage *pPage)
				{
				m_pNObj=pPage;
				}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				// Both branches run InternalDispose, so explicit disposal and Dispose(false)
				// release the page the same way.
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
	unsafe class CNamedDests:GARRIMEX.NET.XPS.INamedDests {
		internal GARRIMEX.XPS.INamedDests *m_pNObj;
		internal CNamedDests(GARRIMEX.XPS.INamedDests *pNamedDests)
				{
				m_pNObj=pNamedDests;
				}
		}
	unsafe class COutlineItem:GARRIMEX.NET.XPS.IOutlineItem {
		internal GARRIMEX.XPS.IOutlineItem *m_pNObj;
		internal COutlineItem(GARRIMEX.XPS.IOutlineItem *pOutlineItem)
				{
				m_pNObj=pOutlineItem;
				}
		}
	unsafe class CDocStructure:GARRIMEX.NET.XPS.IDocStructure {
		internal GARRIMEX.XPS.IDocStructure *m_pNObj;
		internal CDocStructure(GARRIMEX.XPS.IDocStructure *pDocStructure)
				{
				m_pNObj=pDocStructure;
				}
		}
	unsafe partial class CSignature:GARRIMEX.NET.XPS.ISignature {
		internal GARRIMEX.XPS.ISignature *m_pNObj;
		internal CSignature(GARRIMEX.XPS.ISignature *pSignature)
				{
				m_pNObj=pSignature;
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
				// The release runs before SuppressFinalize, so if InternalDispose throws,
				// finalization is not suppressed.
				Dispose(true);
				System.GC.SuppressFinalize(this);
				GC.KeepAlive(this);
				}
		}
	unsafe class CSignatures:GARRIMEX.NET.XPS.ISignatures {
		internal GARRIMEX.XPS.ISignatures *m_pNObj;
		internal CSignatures(GARRIMEX.XPS.ISignatures *pSignatures)
				{
				m_pNObj=pSignatures;
				}
		}
	unsafe partial class CSignatureSpot:GARRIMEX.NET.XPS.ISignatureSpot {
		internal GARRIMEX.XPS.ISignatureSpot *m_pNObj;
		internal CSignatureSpot(GARRIMEX.XPS.ISignatureSpot *pSignatureSpot)
				{
				m_pNObj=pSignatureSpot;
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
				// This follows the same order as for a signature: release first, then suppress
				// finalization, then KeepAlive.
				Dispose(true);
				System.GC.SuppressFinalize(this);
				GC.KeepAlive(this);
				}
		}
	unsafe class CSignatureSpots:GARRIMEX.NET.XPS.ISignatureSpots {
		internal GARRIMEX.XPS.ISignatureSpots *m_pNObj;
		internal CSignatureSpots(GARRIMEX.XPS.ISignatureSpots *pSignatureSpots)
				{
				m_pNObj=pSignatureSpots;
				}
		}
	unsafe class CDocument:CBaseDocument,GARRIMEX.NET.XPS.IDocument {
		#region Constructor

		/// <summary>
		/// Unlike most wrappers here, the XPS document keeps no m_pNObj, because CBaseDocument
		/// holds the pointer.
		/// </summary>
		internal CDocument(IBaseDocument* pDocument):base(pDocument)
			{
			}
		#endregion
		}
	unsafe class CPackage : CBaseDocument,GARRIMEX.NET.XPS.IPackage
		{
		#region Constructor
		/// <summary>
		/// CPackage is built on CBaseDocument too, so an XPS package is handled through the same
		/// base as a document.
		/// </summary>
		internal CPackage(IBaseDocument* pBaseDocument):base(pBaseDocument)
			{
			}
		#endregion
		}
	unsafe class CDocuments : GARRIMEX.NET.XPS.IDocuments
		{
		internal GARRIMEX.XPS.IDocuments* m_pNObj;
		/// <summary>
		/// The documents collection pointer is stored as given.
		/// </summary>
		internal CDocuments(GARRIMEX.XPS.IDocuments* pDocuments)
			{
			m_pNObj=pDocuments;
			}
		}
	unsafe class CCoreProperties:GARRIMEX.NET.XPS.ICoreProperties {
		internal GARRIMEX.XPS.ICoreProperties *m_pNObj;
		/// <summary>
		/// The core properties wrapper only carries the pointer and has no disposal.
		/// </summary>
		internal CCoreProperties(GARRIMEX.XPS.ICoreProperties *pCoreProperties)
				{
				m_pNObj=pCoreProperties;
				}
		}
}
