/*
 * Wraps native objects from the GARRIMEX.PDF namespace in managed classes that implement the
 * matching GARRIMEX.NET.PDF interfaces, keeping each native address in m_pNObj. Most wrappers free
 * native resources through ReleaseUnmanagedResources, reached from AUTOMATION_DTOR and from
 * Dispose(bool). The public Dispose calls Dispose(bool) before GC.SuppressFinalize and
 * GC.KeepAlive. CRichMediaPresent, C3DBackground, C3DRendering, C3DLightingScheme, CReplies,
 * CAnnots, CIconProperties and CRichText only store their pointer and have no release path.
 * CPolyline and CPolygon declare no pointer field and forward every point operation to a
 * CPointsArray field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Drawing;
using GARRIMEX.Interop;
using GARRIMEX.Interop.Graphics;
using GARRIMEX.Interop.OGC;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Content;
using GARRIMEX.NET.Forms;

namespace GARRIMEX.Interop.PDF
{
internal partial class CAnnot: GARRIMEX.NET.PDF.IAnnot
{
	/// <summary>
	/// The GARRIMEX.PDF type must be unmanaged, because C# allows pointers only to unmanaged types;
	/// the managed side is the GARRIMEX.NET.PDF interface the class implements.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IAnnot* m_pNObj;

	/// <summary>
	/// Releases directly, without going through Dispose, so GC.SuppressFinalize is not called on
	/// this path.
	/// </summary>
	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores the address as passed, with no null check, so a wrapper built on a null pointer still
	/// constructs without error.
	/// </summary>
	unsafe internal CAnnot(GARRIMEX.PDF.IAnnot* pAnnot)
	{
		m_pNObj = pAnnot;
	}
	
	/// <summary>
	/// On .NET Framework this attribute lets catch handlers in the method receive corrupted-state
	/// exceptions, such as access violations raised by native code.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
			this.ReleaseUnmanagedResources();
		else
		{
			// The non-disposing branch runs the same release as the disposing one, so the flag
			// does not change what is freed.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		// The release runs first. SuppressFinalize then stops the collector from queuing the
		// wrapper for finalization, and KeepAlive keeps it reachable until both calls have
		// returned.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}	
	
/// <summary>
/// Gets its points from the m_Points field rather than from a pointer of its own; every point
/// member forwards to it and then calls GC.KeepAlive(this).
/// </summary>
internal class CPolyline: CMarkupAnnot, GARRIMEX.NET.PDF.IPolyline
{
	/// <summary>
	/// Must be set before any point member is called; while it is null, each of them throws
	/// NullReferenceException.
	/// </summary>
	internal CPointsArray m_Points;

	public virtual uint PointsCount
	{
		get
		{
			// Reads the count into a local before KeepAlive, so the value is taken while this
			// wrapper is still guaranteed reachable.
			uint res;
			res = m_Points.PointsCount;
			GC.KeepAlive(this);
			return res;
		} // PointsCount$get
	} // PointsCount

	public virtual void GetPoint(uint uInd, ref System.Drawing.PointF pt)
	{
		// The index passes through unchanged with no range check here. The result is written into
		// the caller's pt, which as a ref argument must already be assigned.
		m_Points.GetPoint(uInd, ref pt);
		GC.KeepAlive(this);
	} // GetPoint

	public virtual void SetPoint(uint uInd, System.Drawing.PointF pt)
	{
		// KeepAlive after the call keeps this wrapper, and what it references, reachable until the
		// forwarded call returns.
		m_Points.SetPoint(uInd, pt);
		GC.KeepAlive(this);
	} // SetPoint

	public virtual void InsertPoint(uint uInd, System.Drawing.PointF pt)
	{
		// Index and point pass straight through to m_Points, with no check on uInd in this method.
		m_Points.InsertPoint(uInd, pt);
		GC.KeepAlive(this);
	} // InsertPoint

	public virtual void RemovePoint(uint uInd)
	{
		// uInd is a uint, so no negative index can reach m_Points.
		m_Points.RemovePoint(uInd);
		GC.KeepAlive(this);
	} // RemovePoint

} // CPolyline

/// <summary>
/// Same forwarding as CPolyline, differing only in the GARRIMEX.NET.PDF interface it implements;
/// keep the point members of the two classes in step when editing either.
/// </summary>
internal class CPolygon: CMarkupAnnot, GARRIMEX.NET.PDF.IPolygon
{
	/// <summary>
	/// Same precondition as in CPolyline: it must be non-null before PointsCount or any point
	/// method is used.
	/// </summary>
	internal CPointsArray m_Points;

	public virtual uint PointsCount
	{
		get
		{
			uint res;
			res = m_Points.PointsCount;
			GC.KeepAlive(this);
			return res;
		} // PointsCount$get
	} // PointsCount

	public virtual void GetPoint(uint uInd, ref System.Drawing.PointF pt)
	{
		m_Points.GetPoint(uInd, ref pt);
		// pt is overwritten in place by m_Points.GetPoint, and the method itself returns nothing.
		GC.KeepAlive(this);
	} // GetPoint

	public virtual void SetPoint(uint uInd, System.Drawing.PointF pt)
	{
		m_Points.SetPoint(uInd, pt);
		GC.KeepAlive(this);
	} // SetPoint

	public virtual void InsertPoint(uint uInd, System.Drawing.PointF pt)
	{
		m_Points.InsertPoint(uInd, pt);
		GC.KeepAlive(this);
	} // InsertPoint

	public virtual void RemovePoint(uint uInd)
	{
		m_Points.RemovePoint(uInd);
		// KeepAlive runs after the removal, so this wrapper cannot be collected while the call is
		// in progress.
		GC.KeepAlive(this);
	} // RemovePoint

} // CPolygon
	
internal partial class CInkLineSegment: CPointsArray, GARRIMEX.NET.PDF.IInkLineSegment
{
	/// <summary>
	/// Typed as a pointer to the native GARRIMEX.Graphics.IPointsArray rather than to a
	/// GARRIMEX.PDF type.
	/// </summary>
	internal unsafe GARRIMEX.Graphics.IPointsArray* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Both flags lead to ReleaseUnmanagedResources, so the result is the same whether disposing is
	/// true or false.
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
		// Goes through the virtual Dispose(bool), so any override of it runs before finalization
		// is suppressed.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CInkLineSegment

internal partial class CInkEraser: CPointsArray, GARRIMEX.NET.PDF.IInkEraser
{
	/// <summary>
	/// Same native type as in CInkLineSegment; the two classes share the CPointsArray base and
	/// differ only in the interface they implement.
	/// </summary>
	internal unsafe GARRIMEX.Graphics.IPointsArray* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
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
	/// The public entry point adds SuppressFinalize and KeepAlive on top of the release that
	/// AUTOMATION_DTOR performs alone.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CInkEraser

internal partial class CSoundStream: GARRIMEX.NET.PDF.ISoundStream
{
	internal unsafe GARRIMEX.PDF.ISoundStream* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Only the pointer is stored; nothing is called on the native object during construction.
	/// </summary>
	unsafe internal CSoundStream(GARRIMEX.PDF.ISoundStream* pSoundStream)
	{
		m_pNObj = pSoundStream;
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
		// SuppressFinalize comes after the release, so an exception from Dispose(true) leaves
		// finalization still registered.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CSoundStream

internal partial class CMediaCriteria: GARRIMEX.NET.PDF.IMediaCriteria
{
	internal unsafe GARRIMEX.PDF.IMediaCriteria* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Keeps the address exactly as received; the constructor performs no validation.
	/// </summary>
	unsafe internal CMediaCriteria(GARRIMEX.PDF.IMediaCriteria* pMediaCriteria)
	{
		m_pNObj = pMediaCriteria;
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
			this.ReleaseUnmanagedResources();
		else
		{
			// Same release as the disposing branch; nothing here depends on whether managed state
			// may still be touched.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CMediaCriteria

internal partial class CMediaRendition: GARRIMEX.NET.PDF.IMediaRendition
{
	/// <summary>
	/// Pointer to the unmanaged GARRIMEX.PDF.IMediaRendition that this wrapper exposes through the
	/// GARRIMEX.NET.PDF interface.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IMediaRendition* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CMediaRendition(GARRIMEX.PDF.IMediaRendition* pMediaRendition)
	{
		m_pNObj = pMediaRendition;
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
		// Keeps the wrapper reachable until Dispose has fully returned.
		GC.KeepAlive(this);
	}

} // CMediaRendition

internal partial class CMultiLangText: GARRIMEX.NET.PDF.IMultiLangText
{
	internal unsafe GARRIMEX.PDF.IMultiLangText* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores the pointer without touching the native object.
	/// </summary>
	unsafe internal CMultiLangText(GARRIMEX.PDF.IMultiLangText* pNObj)
	{
		m_pNObj = pNObj;
	}
	
	/// <summary>
	/// On .NET Framework, corrupted-state exceptions from native code can reach catch handlers in
	/// this method because of this attribute.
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

} // CMultiLangText

internal partial class CMediaClip: GARRIMEX.NET.PDF.IMediaClip
{
	/// <summary>
	/// Holds the unmanaged media clip address that ReleaseUnmanagedResources works with.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IMediaClip* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CMediaClip(GARRIMEX.PDF.IMediaClip* pNObj)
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
		// Releases first, then suppresses finalization; reversing these would leave no
		// finalization fallback if the release threw.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CMediaClip

internal partial class CRichMediaContent: GARRIMEX.NET.PDF.IRichMediaContent
{
	internal unsafe GARRIMEX.PDF.IRichMediaContent* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// No null check: a null pNObj is stored as is.
	/// </summary>
	unsafe internal CRichMediaContent(GARRIMEX.PDF.IRichMediaContent* pNObj)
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
			// Disposing false still releases, exactly as the true branch does.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CRichMediaContent

internal partial class CRichMediaScene: GARRIMEX.NET.PDF.IRichMediaScene
{
	/// <summary>
	/// Address of the unmanaged GARRIMEX.PDF.IRichMediaScene; the field is internal, so other
	/// interop classes in the assembly can read it directly.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IRichMediaScene* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CRichMediaScene(GARRIMEX.PDF.IRichMediaScene* pNObj)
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
		// KeepAlive after SuppressFinalize keeps the object live until both preceding calls
		// complete.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CRichMediaScene

internal partial class CRichMediaFile: GARRIMEX.NET.PDF.IRichMediaFile
{
	internal unsafe GARRIMEX.PDF.IRichMediaFile* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// The constructor only records the address it is given.
	/// </summary>
	unsafe internal CRichMediaFile(GARRIMEX.PDF.IRichMediaFile* pNObj)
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
		// The true argument takes the disposing branch, which performs the same release as false
		// would.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CRichMediaFile

/// <summary>
/// Has no Dispose or AUTOMATION_DTOR, so this wrapper never frees the object its pointer refers to.
/// </summary>
internal class CRichMediaPresent: GARRIMEX.NET.PDF.IRichMediaPresent
{
	internal unsafe GARRIMEX.PDF.IRichMediaPresent* m_pNObj;

	unsafe internal CRichMediaPresent(GARRIMEX.PDF.IRichMediaPresent* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // CRichMediaPresent

internal partial class C3DScene: GARRIMEX.NET.PDF.I3DScene
{
	internal unsafe GARRIMEX.PDF.I3DScene* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores the address as given, with no null check.
	/// </summary>
	unsafe internal C3DScene(GARRIMEX.PDF.I3DScene* pNObj)
	{
		m_pNObj = pNObj;
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		// Same release on both branches, so the disposing flag has no effect on what is freed.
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

} // C3DScene

internal partial class C3DSharedScene: GARRIMEX.NET.PDF.I3DSharedScene
{
	/// <summary>
	/// Pointer to the unmanaged GARRIMEX.PDF.I3DSharedScene; because the field is internal, other
	/// interop code in the assembly can use it directly.
	/// </summary>
	internal unsafe GARRIMEX.PDF.I3DSharedScene* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal C3DSharedScene(GARRIMEX.PDF.I3DSharedScene* pNObj)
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
		// Keeps this wrapper reachable until the release and SuppressFinalize are done.
		GC.KeepAlive(this);
	}

} // C3DSharedScene

/// <summary>
/// Only stores its pointer; no release path exists in this class.
/// </summary>
internal class C3DBackground: GARRIMEX.NET.PDF.I3DBackground
{
	internal unsafe GARRIMEX.PDF.I3DBackground* m_pNObj;

	unsafe internal C3DBackground(GARRIMEX.PDF.I3DBackground* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // C3DBackground

/// <summary>
/// Like C3DBackground, it holds the pointer and defines nothing that frees it.
/// </summary>
internal class C3DRendering: GARRIMEX.NET.PDF.I3DRendering
{
	internal unsafe GARRIMEX.PDF.I3DRendering* m_pNObj;

	unsafe internal C3DRendering(GARRIMEX.PDF.I3DRendering* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // C3DRendering

/// <summary>
/// Holds the pointer only; wrapping does not make this object responsible for freeing the native
/// lighting scheme.
/// </summary>
internal class C3DLightingScheme: GARRIMEX.NET.PDF.I3DLightingScheme
{
	internal unsafe GARRIMEX.PDF.I3DLightingScheme* m_pNObj;

	unsafe internal C3DLightingScheme(GARRIMEX.PDF.I3DLightingScheme* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // C3DLightingScheme

internal partial class C3DMeasure: GARRIMEX.NET.PDF.I3DMeasure
{
	internal unsafe GARRIMEX.PDF.I3DMeasure* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Records the address with no validation or call into native code.
	/// </summary>
	unsafe internal C3DMeasure(GARRIMEX.PDF.I3DMeasure* pNObj)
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
		// Routes through the virtual Dispose(bool), so an override there takes part in the public
		// Dispose.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // C3DMeasure

internal partial class C3DNode: GARRIMEX.NET.PDF.I3DNode
{
	/// <summary>
	/// Pointer to the unmanaged GARRIMEX.PDF.I3DNode that ReleaseUnmanagedResources acts on.
	/// </summary>
	internal unsafe GARRIMEX.PDF.I3DNode* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal C3DNode(GARRIMEX.PDF.I3DNode* pNObj)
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
			// The non-disposing path releases too, so no native resource is kept whichever flag is
			// passed.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // C3DNode

internal partial class C3DCrossSection: GARRIMEX.NET.PDF.I3DCrossSection
{
	internal unsafe GARRIMEX.PDF.I3DCrossSection* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores pNObj directly; a null address is accepted.
	/// </summary>
	unsafe internal C3DCrossSection(GARRIMEX.PDF.I3DCrossSection* pNObj)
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
		// SuppressFinalize follows the release, so the collector will not queue this wrapper for
		// finalization afterwards.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // C3DCrossSection

internal partial class C3DView: GARRIMEX.NET.PDF.I3DView
{
	/// <summary>
	/// Internal pointer to the unmanaged GARRIMEX.PDF.I3DView; other interop classes in the
	/// assembly can read it directly.
	/// </summary>
	internal unsafe GARRIMEX.PDF.I3DView* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal C3DView(GARRIMEX.PDF.I3DView* pNObj)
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
		// Prevents the collector from queuing this wrapper for finalization once its resources
		// have been released.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // C3DView

internal partial class C3DActOptions: GARRIMEX.NET.PDF.I3DActOptions
{
	internal unsafe GARRIMEX.PDF.I3DActOptions* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Only the address is kept; construction makes no native call.
	/// </summary>
	unsafe internal C3DActOptions(GARRIMEX.PDF.I3DActOptions* pNObj)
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
			// Identical release on the false branch, so both flags free the same things.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // C3DActOptions

/// <summary>
/// Has no release or Dispose, so this wrapper never frees the object its pointer refers to.
/// </summary>
internal class CReplies: GARRIMEX.NET.PDF.IReplies
{
	internal unsafe GARRIMEX.PDF.IReplies* m_pNObj;

	unsafe internal CReplies(GARRIMEX.PDF.IReplies* pReplies)
	{
		m_pNObj = pReplies;
	}
} // CReplies

/// <summary>
/// Like CReplies, it only stores the pointer it receives.
/// </summary>
internal class CAnnots: GARRIMEX.NET.PDF.IAnnots
{
	internal unsafe GARRIMEX.PDF.IAnnots* m_pNObj;

	unsafe internal CAnnots(GARRIMEX.PDF.IAnnots* pAnnots)
	{
		m_pNObj = pAnnots;
	}
} // CAnnots

internal partial class CAnnotDesign: GARRIMEX.NET.PDF.IAnnotDesign
{
	internal unsafe GARRIMEX.PDF.IAnnotDesign* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// No check is made on pAnnotDesign before it is stored.
	/// </summary>
	unsafe internal CAnnotDesign(GARRIMEX.PDF.IAnnotDesign* pAnnotDesign)
	{
		m_pNObj = pAnnotDesign;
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
		// Releases through Dispose(true) before finalization is suppressed, so a failing release
		// leaves the object still registered for finalization.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CAnnotDesign

/// <summary>
/// A pointer holder with no release path of its own.
/// </summary>
internal class CIconProperties: GARRIMEX.NET.PDF.IIconProperties
{
	internal unsafe GARRIMEX.PDF.IIconProperties* m_pNObj;

	unsafe internal CIconProperties(GARRIMEX.PDF.IIconProperties* pNObj)
	{
		m_pNObj = pNObj;
	}
	
} // CIconProperties

internal partial class CBarcodeImage: GARRIMEX.NET.PDF.IBarcodeImage
{
	/// <summary>
	/// Address of the unmanaged GARRIMEX.PDF.IBarcodeImage, freed through
	/// ReleaseUnmanagedResources.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IBarcodeImage* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CBarcodeImage(GARRIMEX.PDF.IBarcodeImage* pBarcodeImage)
	{
		m_pNObj = pBarcodeImage;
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
		// Keeps the wrapper reachable until the full dispose sequence has returned.
		GC.KeepAlive(this);
	}

} // CBarcodeImage

/// <summary>
/// Stores the pointer only; nothing in this class frees it.
/// </summary>
internal class CRichText: GARRIMEX.NET.PDF.IRichText
{
	internal unsafe GARRIMEX.PDF.IRichText* m_pNObj;

	unsafe internal CRichText(GARRIMEX.PDF.IRichText* pRichText)
	{
		m_pNObj = pRichText;
	}
} // CRichText

internal partial class CMediaPlaySettings: GARRIMEX.NET.PDF.IMediaPlaySettings
{
	internal unsafe GARRIMEX.PDF.IMediaPlaySettings* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// The constructor makes no native call and no null check.
	/// </summary>
	unsafe internal CMediaPlaySettings(GARRIMEX.PDF.IMediaPlaySettings* pNObj)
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
			// Same release as the disposing branch, so the disposing argument does not change the
			// cleanup.
			this.ReleaseUnmanagedResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CMediaPlaySettings

internal partial class CMediaPlay: GARRIMEX.NET.PDF.IMediaPlay
{
	internal unsafe GARRIMEX.PDF.IMediaPlay* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Keeps the address as received; a null pointer is stored without error.
	/// </summary>
	unsafe internal CMediaPlay(GARRIMEX.PDF.IMediaPlay* pNObj)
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
		// KeepAlive last, so the wrapper outlives the release and SuppressFinalize calls.
		GC.KeepAlive(this);
	}

} // CMediaPlay

internal partial class CMediaScreen: GARRIMEX.NET.PDF.IMediaScreen
{
	internal unsafe GARRIMEX.PDF.IMediaScreen* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Records pNObj with no validation.
	/// </summary>
	unsafe internal CMediaScreen(GARRIMEX.PDF.IMediaScreen* pNObj)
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
		// The true flag and the false flag reach the same release, so this call frees what
		// AUTOMATION_DTOR would.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

} // CMediaScreen

internal partial class CMediaScreenSettings: GARRIMEX.NET.PDF.IMediaScreenSettings
{
	/// <summary>
	/// Pointer to the unmanaged GARRIMEX.PDF.IMediaScreenSettings released by this wrapper's
	/// dispose path.
	/// </summary>
	internal unsafe GARRIMEX.PDF.IMediaScreenSettings* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	unsafe internal CMediaScreenSettings(GARRIMEX.PDF.IMediaScreenSettings* pNObj)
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
		// Ensures the wrapper is not collected before Dispose has finished its release.
		GC.KeepAlive(this);
	}

} // CMediaScreenSettings

internal partial class CMediaWindow: GARRIMEX.NET.PDF.IMediaWindow
{
	internal unsafe GARRIMEX.PDF.IMediaWindow* m_pNObj;

	private void AUTOMATION_DTOR()
	{
		this.ReleaseUnmanagedResources();
	}

	/// <summary>
	/// Stores the pointer only; nothing is called on the native window object here.
	/// </summary>
	unsafe internal CMediaWindow(GARRIMEX.PDF.IMediaWindow* pNObj)
	{
		m_pNObj = pNObj;
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		// Both branches release identically, so the flag has no effect on what is freed.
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
		// Keeps this wrapper reachable until the release and SuppressFinalize have both returned.
		GC.KeepAlive(this);
	}

} // CMediaWindow
} // GARRIMEX.Interop.PDF
