/*
 * Defines the media entry point and the players, clip streams and capture devices it creates.
 * GetNextDevice takes a previously returned device, so devices are walked by passing each result
 * back in. An IPlayer opens an IClipStream, then plays, pauses, stops or seeks. It raises OnEvent
 * with a player_state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GARRIMEX.NET.Media
{
	public interface IMedia
	{
		IPlayer CreatePlayer();
		IClipStream CreateClipStream();
		IMediaDevice GetNextDevice(IMediaDevice pPrevDev);
		IMediaDevice FindDevice(String sName);
	}


	public interface IMediaDevice : IDisposable
	{
		String Name { get; }
		String ID { get; }
		Boolean Video { [return: MarshalAs(UnmanagedType.U1)] get; }
		device_state State { get; }

		String Format { get; set;  }
		double Duration { get; }
		ISequentialStream Stream { get; }

		/// <summary>
		/// Record takes a second device. Record, Pause and Stop each return their result as a
		/// one-byte Boolean.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Record(IMediaDevice pSecondaryDevice);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Pause();
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Stop();
	}


	public interface IPlayer : IDisposable
	{
		IClipStream Clip { get; }
		player_state State { get; }
		double Position { get; }
		double Volume { get; set; }
		Boolean Mute { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		Boolean FullScreenVideo { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Open(IClipStream pClip);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Play();
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Pause();
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Stop();
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean Seek(double pos);

		event IPlayerStatus OnEvent;
	}

	/// <summary>
	/// Handlers take a player_state plus an unsigned value named reserved, and return a one-byte
	/// bool. When OnEvent has several handlers, invoking it yields only the last handler's return
	/// value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool IPlayerStatus (player_state st, uint reserved);

	public enum device_state
	{
		device_state_none = 0,
		device_state_stopped = 1,
		device_state_paused = 2,
		device_state_recording = 3
	}
	public enum player_state
	{
		player_state_none = 0,
		player_state_opening = 1,
		player_state_stopped = 2,
		player_state_paused = 3,
		player_state_playing = 4
	}
}
