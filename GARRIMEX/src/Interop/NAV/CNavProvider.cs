/*
 * Navigation wrappers: the locale, locale list, resources, field, field list, sort fields,
 * navigator and navigation package each store a native pointer in m_pNObj through their
 * constructor. The locale, field, navigator and package also implement disposal. Dispose() runs
 * Dispose(true), which calls InternalDispose whichever flag it gets, then suppresses finalization
 * and keeps the wrapper alive until that call returns.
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

namespace GARRIMEX.Interop.NAV{
	unsafe partial class CLocale:GARRIMEX.NET.NAV.ILocale {
		internal GARRIMEX.NAV.ILocale *m_pNObj;
		/// <summary>
		/// The pointer is stored as given, so a null pointer is accepted and kept.
		/// </summary>
		internal CLocale(GARRIMEX.NAV.ILocale *pNObj)
				{
				m_pNObj=pNObj;
				}

		/// <summary>
		/// The attribute lets corrupted-state exceptions from native code, such as access
		/// violations, reach handlers for this method on .NET Framework.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				// Both branches do the same work, so calling Dispose(false) releases exactly what
				// Dispose(true) does.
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
	unsafe class CLocales:GARRIMEX.NET.NAV.ILocales {
		internal GARRIMEX.NAV.ILocales *m_pNObj;
		internal CLocales(GARRIMEX.NAV.ILocales *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CResources:GARRIMEX.NET.NAV.IResources {
		internal GARRIMEX.NAV.IResources *m_pNObj;
		/// <summary>
		/// The resources wrapper keeps only the pointer and has no disposal of its own.
		/// </summary>
		internal CResources(GARRIMEX.NAV.IResources *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe partial class CField:GARRIMEX.NET.NAV.IField {
		internal GARRIMEX.NAV.IField *m_pNObj;
		internal CField(GARRIMEX.NAV.IField *pNObj)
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
	unsafe class CFields:GARRIMEX.NET.NAV.IFields {
		internal GARRIMEX.NAV.IFields *m_pNObj;
		internal CFields(GARRIMEX.NAV.IFields *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CSortFields:GARRIMEX.NET.NAV.ISortFields {
		internal GARRIMEX.NAV.ISortFields *m_pNObj;
		internal CSortFields(GARRIMEX.NAV.ISortFields *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe partial class CNavigator:GARRIMEX.NET.NAV.INavigator {
		internal GARRIMEX.NAV.INavigator *m_pNObj;
		internal CNavigator(GARRIMEX.NAV.INavigator *pNObj)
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
				// Dispose(true) runs first; if it throws, SuppressFinalize is never reached and
				// finalization stays registered.
				Dispose(true);
				System.GC.SuppressFinalize(this);
				GC.KeepAlive(this);
				}
		}
	unsafe partial class CNavPackage : NET.NAV.INavPackage
		{
		internal GARRIMEX.NAV.INavPackage *m_pNObj;
		internal CNavPackage(GARRIMEX.NAV.INavPackage *pNObj)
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
				// KeepAlive stops the collector from treating the package as dead before the calls
				// above finish.
				GC.KeepAlive(this);
				}
		}
}
