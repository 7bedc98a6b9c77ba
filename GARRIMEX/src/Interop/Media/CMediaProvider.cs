/*
 * Media wrappers in which the clip stream, player, media device and media each hold a native
 * pointer in m_pNObj. The player also exposes a .NET OnEvent event: RaiseEvent passes a player
 * state and a reserved number to raise_OnEvent, which runs the handlers and returns their answer.
 * The clip stream, player and device dispose through InternalDispose for either value of the
 * disposing flag, then suppress finalization.
 */
using System;
using System.Collections.Generic;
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

namespace GARRIMEX.Interop.Media{
	unsafe partial class CClipStream:GARRIMEX.NET.Media.IClipStream {
		internal GARRIMEX.Media.IClipStream *m_pNObj;
		internal CClipStream(GARRIMEX.Media.IClipStream *pNObj)
				{
				m_pNObj=pNObj;
				}

		/// <summary>
		/// The disposing flag does not change the outcome, because both branches call
		/// InternalDispose.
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
	unsafe partial class CPlayer : GARRIMEX.NET.Media.IPlayer
		{
		private GARRIMEX.NET.Media.IPlayerStatus OnEventEvent;
		internal GARRIMEX.Media.IPlayer *m_pNObj;
		internal CPlayerStatus *m_pStatus;
		public virtual event GARRIMEX.NET.Media.IPlayerStatus OnEvent
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
				{
				// Synchronized locks the instance, so handlers added from several threads are all
				// combined.
				OnEventEvent=(GARRIMEX.NET.Media.IPlayerStatus)Delegate.Combine(OnEventEvent,value);

				GC.KeepAlive(this);
				}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
				{
				OnEventEvent=(GARRIMEX.NET.Media.IPlayerStatus)Delegate.Remove(OnEventEvent,value);

				GC.KeepAlive(this);
				}
			}

		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool raise_OnEvent(GARRIMEX.NET.Media.player_state value0, uint value1)
			{
			// The local copy keeps a handler list that is removed on another thread from turning
			// into a null call. With several handlers, the last one's result is returned.
			GARRIMEX.NET.Media.IPlayerStatus saveEvent = OnEventEvent;
			if (saveEvent != null)
				{
				bool result = saveEvent (value0, value1);

				GC.KeepAlive(this);
				return result;
				}
			GC.KeepAlive(this);
			// With no subscribers the event is reported as not handled.
			return false;
			}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool RaiseEvent(GARRIMEX.NET.Media.player_state st, uint reserved)
			{
			// The reserved value is passed through unchanged as the second handler argument.
			return raise_OnEvent(st, reserved);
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
				// KeepAlive keeps the player reachable until the disposal above returns.
				GC.KeepAlive(this);
				}
		}
	unsafe partial class CMediaDevice:GARRIMEX.NET.Media.IMediaDevice {
		internal GARRIMEX.Media.IMediaDevice *m_pNObj;
		internal CMediaDevice(GARRIMEX.Media.IMediaDevice *pNObj)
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
	unsafe class CMedia:GARRIMEX.NET.Media.IMedia {
		internal GARRIMEX.Media.IMedia *m_pNObj;
		internal CMedia(GARRIMEX.Media.IMedia *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
}
