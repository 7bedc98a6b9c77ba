/*
 * Wraps a scene that is fetched with a one-byte bCreate flag or replaced through SetScene.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.PDF
{
	public interface I3DSharedScene : IDisposable
	{
		I3DScene GetScene([MarshalAs(UnmanagedType.U1)] Boolean bCreate);
		void SetScene(I3DScene pScene);
	}
}
