/*
 * Wraps a native GARRIMEX.OGC.IWGS84Shift pointer in a managed object whose AUTOMATION_DTOR and
 * Dispose both free native resources through ReleaseUnmanagedResources.
 */
using System;
using System.Runtime.ExceptionServices;
using GARRIMEX.Interop.Graphics;

namespace GARRIMEX.Interop.OGC
{
internal partial class CWGS84Shift: GARRIMEX.NET.OGC.IWGS84Shift
{
	internal unsafe GARRIMEX.OGC.IWGS84Shift* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CWGS84Shift(GARRIMEX.OGC.IWGS84Shift* pNObj)
	{
		m_pNObj = pNObj;
	}
	
	/// <summary>
	/// Either value of disposing runs the same release.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
			this.ReleaseUnmanagedResources();
		else
		{
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
}
