/*
 * Thin managed wrappers over native PDF interfaces, each storing the pointer handed to its
 * constructor in m_pNObj and implementing the matching managed interface. The log object, log
 * relation and object finder wrappers are disposable: Dispose() calls Dispose(true), which runs
 * the class's release routine, and then suppresses finalization. The remaining wrappers only hold
 * the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace GARRIMEX.Interop.PDF;

internal partial class CLogObject : GARRIMEX.NET.PDF.ILogObject, IDisposable
{
	/// <summary>
	/// Stored as given; the constructor does not check it for null.
	/// </summary>
	internal unsafe GARRIMEX.PDF.ILogObject* m_pNObj;

	private void Destroy()
	{
		// Calls the same routine that Dispose(bool) uses.
		bfz();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// Both branches call the same routine, so the disposing flag has no effect on what is
		// released.
		if (A_0)
		{
			bfz();
			return;
		}
		bfz();
	}

	internal unsafe CLogObject(GARRIMEX.PDF.ILogObject* pNObj)
	{
		m_pNObj = pNObj;
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization after the release keeps a finalizer from running for this
		// object; KeepAlive holds the object reachable until this point.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal partial class CLogRelation : GARRIMEX.NET.PDF.ILogRelation, IDisposable
{
	internal unsafe GARRIMEX.PDF.ILogRelation* m_pNObj;

	private void Destroy()
	{
		bgb();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			bgb();
			return;
		}
		bgb();
	}

	internal unsafe CLogRelation(GARRIMEX.PDF.ILogRelation* pNObj)
	{
		m_pNObj = pNObj;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal class CLogRoles : GARRIMEX.NET.PDF.ILogRoles
{
	internal unsafe GARRIMEX.PDF.ILogRoles* m_pNObj;

	internal unsafe CLogRoles(GARRIMEX.PDF.ILogRoles* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CLogClasses : GARRIMEX.NET.PDF.ILogClasses
{
	internal unsafe GARRIMEX.PDF.ILogClasses* m_pNObj;

	internal unsafe CLogClasses(GARRIMEX.PDF.ILogClasses* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CLogicalStructure : GARRIMEX.NET.PDF.ILogicalStructure
{
	internal unsafe GARRIMEX.PDF.ILogicalStructure* m_pNObj;

	internal unsafe CLogicalStructure(GARRIMEX.PDF.ILogicalStructure* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal partial class CObjectFinder : GARRIMEX.NET.PDF.IObjectFinder, IDisposable
{
	internal unsafe GARRIMEX.PDF.IObjectFinder* m_pNObj;

	private void Destroy()
	{
		bgd();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			bgd();
			return;
		}
		bgd();
	}

	internal unsafe CObjectFinder(GARRIMEX.PDF.IObjectFinder* pNObj)
	{
		m_pNObj = pNObj;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal class CImageOptimizer : GARRIMEX.NET.PDF.IImageOptimizer
{
	internal unsafe GARRIMEX.PDF.IImageOptimizer* m_pNObj;

	internal unsafe CImageOptimizer(GARRIMEX.PDF.IImageOptimizer* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class COptimizer : GARRIMEX.NET.PDF.IOptimizer
{
	internal unsafe GARRIMEX.PDF.IOptimizer* m_pNObj;

	internal unsafe COptimizer(GARRIMEX.PDF.IOptimizer* pNObj)
	{
		m_pNObj = pNObj;
	}
}
