/*
 * Managed wrappers over native XPS link and annotation interfaces, each keeping in m_pNObj the
 * native pointer it was built with. CLink and CAnnot are disposable: Dispose() calls
 * Dispose(true), which runs the class's release routine, and then suppresses finalization. CLinks
 * and CAnnots only store the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace GARRIMEX.Interop.XPS;

internal partial class CLink : GARRIMEX.NET.XPS.ILink, IDisposable
{
	internal unsafe GARRIMEX.XPS.ILink* m_pNObj;

	private void Destroy()
	{
		bgn();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// The release routine runs on both paths, whether disposal is explicit or not.
		if (A_0)
		{
			bgn();
			return;
		}
		bgn();
	}

	internal unsafe CLink(GARRIMEX.XPS.ILink* pLink)
	{
		m_pNObj = pLink;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal class CLinks : GARRIMEX.NET.XPS.ILinks
{
	internal unsafe GARRIMEX.XPS.ILinks* m_pNObj;

	internal unsafe CLinks(GARRIMEX.XPS.ILinks* pLinks)
	{
		m_pNObj = pLinks;
	}
}
internal partial class CAnnot : GARRIMEX.NET.XPS.IAnnot, IDisposable
{
	internal unsafe GARRIMEX.XPS.IAnnot* m_pNObj;

	private void Destroy()
	{
		bgp();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			bgp();
			return;
		}
		bgp();
	}

	internal unsafe CAnnot(GARRIMEX.XPS.IAnnot* pAnnot)
	{
		m_pNObj = pAnnot;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal class CAnnots : GARRIMEX.NET.XPS.IAnnots
{
	internal unsafe GARRIMEX.XPS.IAnnots* m_pNObj;

	internal unsafe CAnnots(GARRIMEX.XPS.IAnnots* pAnnots)
	{
		m_pNObj = pAnnots;
	}
}
