/*
 * Base managed wrapper for native document objects, used by the typed document wrappers. The
 * GetPrintProvider overloads fill the arguments they omit with null and forward to a four-argument
 * form. Handlers subscribe to OnEvent under a lock, and RaiseEvent passes an event to them and
 * returns their bool answer, or false when none is subscribed.
 */
using System;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;

using GARRIMEX.NET.PDF;
using GARRIMEX.NET.PDF.Assembler;


namespace GARRIMEX.Interop
{
    //
	// pseudo COM class: CBaseDocument
	//
	internal partial class CBaseDocument : GARRIMEX.NET.IBaseDocument
	{
		#region public method 函数 GetPrintProvider
        // 概述：get print provider transfer is different by interop
        // manifest function: GetPrintProvider
        public virtual GARRIMEX.NET.IPrintProvider GetPrintProvider(String sJobName, String sPrinterName, IntPtr pbyDevMode)
        {
            // The IntPtr pbyDevMode goes through unchanged, with null as the fourth argument.
            return GetPrintProvider(sJobName, sPrinterName, pbyDevMode, null);
        }

		public virtual GARRIMEX.NET.IPrintProvider GetPrintProvider(String sJobName, String sPrinterName, [In]byte[] pbyDevMode)
        {
            return GetPrintProvider(sJobName, sPrinterName, pbyDevMode, null);
        }

        public virtual GARRIMEX.NET.IPrintProvider GetPrintProvider(String sJobName, String sPrinterName)
        {
            return GetPrintProvider(sJobName, sPrinterName, null, null);
        }

        #endregion
		

		#region OnEvent
		public virtual event DocEvents OnEvent
		{
			add
			{
				// The lock makes the read, combine and write of m_OnEvent a single step, so
				// concurrent subscriptions cannot overwrite each other.
				lock( this )
				{
					m_OnEvent = (DocEvents)Delegate.Combine(m_OnEvent, value);

					GC.KeepAlive(this);
				}
			}
			remove
			{
				lock( this )
				{
					// Removing a handler that was never added leaves the list unchanged; removing
					// the last one sets m_OnEvent to null.
					m_OnEvent = (DocEvents)Delegate.Remove(m_OnEvent, value);

					GC.KeepAlive(this);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		virtual protected bool raise_OnEvent(GARRIMEX.NET.IDocEvent value0)
		{
			// Reading the field once into a local means a concurrent remove cannot null it between
			// the check and the call.
			DocEvents handler = m_OnEvent;
			if (handler != null) 
			{
				 // With several handlers, all run in order and only the last result is returned;
				 // for example, true then false yields false.
				 bool value = handler.Invoke(value0);
				 GC.KeepAlive(this);
				
				 return value;
			}
		
			GC.KeepAlive(this);
		
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool RaiseEvent(GARRIMEX.NET.IDocEvent pEvent)
		{
			return raise_OnEvent(pEvent);
		}
		#endregion

		#region Internal Fields

        // local cache for OnEvent callback delegate
		DocEvents		m_OnEvent;

		#endregion

        #region Some wrapped miscellaneous properties & methods

		internal unsafe IBaseDocument* m_pNObj;

		internal unsafe CDocEvents* m_pEvents; 

		#endregion



		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				ReleaseNativeObject();
			}
			else
			{
				ReleaseNativeObject();
			}
		}


		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion

	}
}
