/*
 * Wraps native pointers of four types (ISearchProvider, ITextRegion, ITextCompare,
 * IPlainTextMarkup) in managed classes that implement the matching GARRIMEX.NET interfaces. Each
 * wrapper stores the pointer given to its constructor and frees native resources through
 * ReleaseUnmanagedResources, reached from AUTOMATION_DTOR, from Dispose(bool) with either flag,
 * and from the public Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using GARRIMEX.Interop;
using GARRIMEX.NET;

namespace GARRIMEX.Interop
{
internal partial class CSearchProvider: GARRIMEX.NET.ISearchProvider
{
	/// <summary>
	/// A pointer cannot point to a managed interface, so the unqualified ISearchProvider here names
	/// an unmanaged type, while the class implements the fully qualified GARRIMEX.NET one.
	/// </summary>
	internal unsafe ISearchProvider* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CSearchProvider(ISearchProvider* pSearchProvider)
	{
		m_pNObj = pSearchProvider;
	}
	
	/// <summary>
	/// On .NET Framework this attribute lets catch handlers in the method receive corrupted-state
	/// exceptions, such as access violations from native code.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
			this.ReleaseUnmanagedResources();
		else
		{
			// Both branches release the same way, so passing false gives the same cleanup as true.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		// Keeps the wrapper reachable until the release and SuppressFinalize have returned, so the
		// collector cannot reclaim it mid-call.
		GC.KeepAlive(this);
	}

} // CSearchProvider

internal partial class CTextRegion: GARRIMEX.NET.ITextRegion
{
	internal unsafe ITextRegion* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CTextRegion(ITextRegion* pTextRegion)
	{
		m_pNObj = pTextRegion;
	}
	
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

} // CTextRegion

internal partial class CTextCompare: GARRIMEX.NET.ITextCompare
{
	internal unsafe ITextCompare* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores the address as given; a null pointer is accepted without a check.
	/// </summary>
	unsafe internal CTextCompare(ITextCompare* pNObj)
	{
		m_pNObj = pNObj;
	}
	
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

} // CTextCompare

internal partial class CPlainTextMarkup: GARRIMEX.NET.IPlainTextMarkup
{
	internal unsafe IPlainTextMarkup* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CPlainTextMarkup(IPlainTextMarkup* pNObj)
	{
		m_pNObj = pNObj;
	}
	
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

} // CPlainTextMarkup
} // GARRIMEX.Interop
