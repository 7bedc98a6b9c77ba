/*
 * Wraps native OCR pointers (IOCRWords, IOCRImage, IOCREngine, IOCRTools) in classes that
 * implement the GARRIMEX.NET.OCR interfaces. COCRImage and COCREngine free native resources from
 * AUTOMATION_DTOR and from Dispose, which releases before suppressing finalization. COCRWords and
 * COCRTools only hold their pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using GARRIMEX.Interop.Graphics;
using GARRIMEX.NET;
using GARRIMEX.NET.OCR;

namespace GARRIMEX.Interop.OCR
{
/// <summary>
/// Defines no Dispose or release, so this wrapper never frees the object its pointer refers to.
/// </summary>
internal class COCRWords: IOCRWords
{
	internal unsafe GARRIMEX.OCR.IOCRWords* m_pNObj;

	unsafe internal COCRWords(GARRIMEX.OCR.IOCRWords* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // COCRWords

internal partial class COCRImage: IOCRImage
{
	internal unsafe GARRIMEX.OCR.IOCRImage* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal COCRImage(GARRIMEX.OCR.IOCRImage* pNObj)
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

	/// <summary>
	/// Dispose(bool) is virtual, so an override in a derived class runs from this public entry
	/// point.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // COCRImage

internal partial class COCREngine: IOCREngine
{
	internal unsafe GARRIMEX.OCR.IOCREngine* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal COCREngine(GARRIMEX.OCR.IOCREngine* pNObj)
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

} // COCREngine

/// <summary>
/// Like COCRWords, this class only stores the pointer and has no release path.
/// </summary>
internal class COCRTools: IOCRTools
{
	internal unsafe GARRIMEX.OCR.IOCRTools* m_pNObj;

	unsafe internal COCRTools(GARRIMEX.OCR.IOCRTools* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // COCRTools
} // GARRIMEX.Interop.OCR
