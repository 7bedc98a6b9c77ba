/*
 * Managed types wrap native XMP objects by pointer. CDocument and CScheme can be released through
 * Dispose, which calls Dispose(true) and so ___Dispose. CRdfProperty and CRdfContainer only store
 * their pointer and have no release step of their own.
 */
using GARRIMEX.Interop.XMP;
using GARRIMEX.NET.XMP;
using GARRIMEX.XMP;
namespace GARRIMEX.Interop.XMP {
  /// <summary>
  /// <para>XMP document Managed API.</para>
  /// </summary>
  internal partial class CDocument : GARRIMEX.NET.XMP.IDocument {
    /// <summary>
    /// <para>XMP document API.</para>
    /// </summary>
    internal unsafe GARRIMEX.XMP.IDocument* m_pNObj;
    /// <summary>
    /// Marks the method so that, on .NET Framework, catch blocks inside it may handle
    /// corrupted-state exceptions raised from native code.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    /// <summary>
    /// Public entry point: the release runs through Dispose(true), then SuppressFinalize takes the
    /// object off the finalization queue, and KeepAlive keeps it reachable up to this point.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CDocument(GARRIMEX.XMP.IDocument* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>XMP scheme Managed API.</para>
  /// </summary>
  internal partial class CScheme : GARRIMEX.NET.XMP.IScheme {
    /// <summary>
    /// <para>XMP scheme API.</para>
    /// </summary>
    internal unsafe GARRIMEX.XMP.IScheme* m_pNObj;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // As in CDocument, both branches call ___Dispose.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CScheme(GARRIMEX.XMP.IScheme* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>RDF property Managed API.</para>
  /// </summary>
  internal class CRdfProperty : GARRIMEX.NET.XMP.IRdfProperty {
    /// <summary>
    /// <para>RDF property API.</para>
    /// </summary>
    internal unsafe GARRIMEX.XMP.IRdfProperty* m_pNObj;
    /// <summary>
    /// Stores the pointer exactly as received; nothing in this class checks it or frees it.
    /// </summary>
    internal unsafe CRdfProperty(GARRIMEX.XMP.IRdfProperty* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>RDF container Managed API.</para>
  /// </summary>
  internal class CRdfContainer : GARRIMEX.NET.XMP.IRdfContainer {
    /// <summary>
    /// <para>RDF container API.</para>
    /// </summary>
    internal unsafe GARRIMEX.XMP.IRdfContainer* m_pNObj;
    /// <summary>
    /// CRdfContainer follows the same pattern as CRdfProperty: a single pointer assignment with no
    /// null check.
    /// </summary>
    internal unsafe CRdfContainer(GARRIMEX.XMP.IRdfContainer* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
