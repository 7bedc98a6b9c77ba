/*
 * Managed wrappers for native JavaScript objects, where each wrapper holds a raw native pointer
 * that its constructor sets once. CJSApp also carries a .NET event: RaiseEvent forwards to
 * raise_OnEvent, which calls the subscribed handlers and returns their result. Disposing CJSApp
 * frees the native block held in m_pEvents at most once, because the field is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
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

namespace GARRIMEX.Interop.JS{
	unsafe class CJSEvent:GARRIMEX.NET.JS.IJSEvent 
		{

		internal GARRIMEX.JS.IJSEvent *m_pNObj;
		internal CJSEvent(GARRIMEX.JS.IJSEvent *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CJSDoc:GARRIMEX.NET.JS.IJSDoc {
		internal GARRIMEX.JS.IJSDoc *m_pNObj;
		internal CJSDoc(GARRIMEX.JS.IJSDoc *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CJSApp : GARRIMEX.NET.JS.IJSApp,IDisposable
		{
		private GARRIMEX.NET.JS.JSEvents OnEventEvent;
		internal GARRIMEX.JS.IJSApp *m_pNObj;
		internal CJSEvents* m_pEvents;
		#region Event Code
		public virtual event GARRIMEX.NET.JS.JSEvents OnEvent
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
				{
				// The Synchronized attribute locks on this instance, so concurrent add and remove
				// calls do not lose a handler while the delegates are combined.
				OnEventEvent=(GARRIMEX.NET.JS.JSEvents)Delegate.Combine(OnEventEvent,value);

				GC.KeepAlive(this);
				}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
				{
				OnEventEvent=(GARRIMEX.NET.JS.JSEvents)Delegate.Remove(OnEventEvent,value);

				GC.KeepAlive(this);
				}
			}

		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool raise_OnEvent(GARRIMEX.NET.JS.IJSEvent value0)
			{
			// The local copy means that a handler removed on another thread after the null check
			// cannot cause a call through null. With several handlers the value returned is the
			// last one's, and with none it is false.
			GARRIMEX.NET.JS.JSEvents saveEvent = OnEventEvent;
			if (saveEvent != null)
				{
				bool result = saveEvent (value0);

				GC.KeepAlive(this);
				return result;
				}
			GC.KeepAlive(this);
			return false;
			}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool RaiseEvent(GARRIMEX.NET.JS.IJSEvent pEvent)
			{
			return raise_OnEvent(pEvent);
			}
		#endregion

		private void InternalDispose ()
				{
				if (m_pEvents!=null)
					{
					CJSEvents *pThis=m_pEvents;
					// Module1.ya gets the address one pointer width past the block start, which is
					// 8 bytes on a 64-bit process. It runs before the delete below, which releases
					// 2 × IntPtr.Size bytes (16 on 64-bit), so that address is still valid when it
					// is passed.
					Module1.ya((em*)((IntPtr)pThis+(IntPtr.Size)));
					Module1.delete(pThis,(UInt32)(2*(IntPtr.Size)));
					// Clearing the field makes a second Dispose skip the release.
					m_pEvents=null;
					}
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
	unsafe class CJSTools:GARRIMEX.NET.JS.IJSTools {
		internal GARRIMEX.JS.IJSTools *m_pNObj;
		internal CJSTools(GARRIMEX.JS.IJSTools *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
}
