/*
 * Wraps a native IPrintProvider pointer in a managed object that implements the .NET
 * IPrintProvider interface, and releases the native side through InternalDispose when the object
 * is disposed.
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

namespace GARRIMEX.Interop{
	unsafe partial class CPrintProvider:GARRIMEX.NET.IPrintProvider {
		internal IPrintProvider* m_pNObj;
		internal CPrintProvider(IPrintProvider* pPrintProvider)
				{
				m_pNObj=pPrintProvider;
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
				// KeepAlive keeps this instance reachable until SuppressFinalize and the disposal
				// above have returned, so the collector cannot treat it as dead in the middle of
				// the call.
				GC.KeepAlive(this);
				}
		}
}
