/*
 * Extends IMediaClip so a section can reach a nested clip, picked by bCreate and bSection, and a
 * clip range, picked by bBE and bCreate.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
	public interface IMediaSection : IMediaClip
	{
		IMediaClip GetClip([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bSection);
		IMediaClipRange GetRange([MarshalAs(UnmanagedType.U1)] bool bBE, [MarshalAs(UnmanagedType.U1)] bool bCreate);
	}
}
