using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.PDF;
namespace GARRIMEX.Interop.PDF {
  /// <summary>
  /// <para>Destructors and pseudo constructors delegates.</para>
  /// </summary>
  internal class CDocParts : GARRIMEX.NET.PDF.IDocParts {
    /// <summary>
    /// <para>Input PDF document parts API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IDocParts* m_pNObj;
    /// <summary>
    /// The pointer is stored as given and never checked for null here. Calls through an unchecked
    /// null pointer would reach native code with a zero address.
    /// </summary>
    internal unsafe CDocParts(GARRIMEX.PDF.IDocParts* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Input PDF document part (page) Managed API.</para>
  /// </summary>
  internal partial class CDocPart : GARRIMEX.NET.PDF.IDocPart {
    /// <summary>
    /// <para>Input PDF document part (page) API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IDocPart* m_pNObj;
    /// <summary>
    /// This attribute lets catch blocks in this method see corrupted-state exceptions raised by
    /// native code. The .NET Framework 4 runtime would otherwise let them end the process.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both branches run the same release, so native cleanup does not depend on whether the call
      // came from Dispose() or from a finalizer.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      // Release the native part first. If suppression came first and the release then threw, no
      // finalizer would be left to retry.
      this.Dispose(true);
      // Once the native part is released, a later finalizer run would release it a second time, so
      // finalization is turned off here.
      System.GC.SuppressFinalize(this);
      // This keeps the wrapper reachable until the release has returned. Without it, the collector
      // could finalize the object while native code still uses m_pNObj.
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The wrapper takes the pointer as is. Releasing it happens only through Dispose, so every
    /// instance must be disposed exactly once.
    /// </summary>
    internal unsafe CDocPart(GARRIMEX.PDF.IDocPart* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Input PDF document (part) Managed API.</para>
  /// </summary>
  internal class CPartDocument : CBaseDocument, GARRIMEX.NET.PDF.IPartDocument {
    /// <summary>
    /// <para>Input PDF document (part) API.</para>
    /// </summary>
    internal unsafe CPartDocument(IBaseDocument* pDocument) : 
            base(pDocument) {
    }
  }
}
