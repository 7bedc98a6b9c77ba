/*
 * Six managed types wrap native PDF objects, each keeping one pointer in m_pNObj that an internal
 * constructor sets. CArticle, CArticlePage, CDocReq and CLogAttributes also have a release path:
 * public Dispose calls Dispose(true), which calls ___Dispose, then suppresses finalization and
 * keeps the object alive until the call ends. CArticleProperties and CArticles only hold their
 * pointer.
 */
using GARRIMEX.Interop.PDF;
using GARRIMEX.NET.PDF;
namespace GARRIMEX.Interop.PDF {
  /// <summary>
  /// <para>Article (PDF/UA) Managed API.</para>
  /// </summary>
  internal partial class CArticle : GARRIMEX.NET.PDF.IArticle {
    /// <summary>
    /// <para>Article (PDF/UA) API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IArticle* m_pNObj;
    /// <summary>
    /// The attribute lets catch handlers in this method receive corrupted-state exceptions on .NET
    /// Framework; it does not add any handling by itself.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both branches make the same ___Dispose call, so a caller passing false gets the same
      // release as Dispose(), which passes true.
      if ((disposing == true)) {
        this.@___Dispose();
      }
      else {
        this.@___Dispose();
      }
    }
    /// <summary>
    /// If the release throws, SuppressFinalize is not reached; otherwise finalization is suppressed
    /// and KeepAlive holds this CArticle reachable until the call ends.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CArticle(GARRIMEX.PDF.IArticle* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Article page (PDF/UA) Managed API.</para>
  /// </summary>
  internal partial class CArticlePage : GARRIMEX.NET.PDF.IArticlePage {
    /// <summary>
    /// <para>Article page API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IArticlePage* m_pNObj;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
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
    /// <summary>
    /// Stores the article page pointer unchanged; there is no null check, so a null pointer is kept
    /// as it is.
    /// </summary>
    internal unsafe CArticlePage(GARRIMEX.PDF.IArticlePage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Article properties Managed API.</para>
  /// </summary>
  internal class CArticleProperties : GARRIMEX.NET.PDF.IArticleProperties {
    /// <summary>
    /// <para>Article properties API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IArticleProperties* m_pNObj;
    /// <summary>
    /// Only stores the pointer; this class has no Dispose or finalizer, so it releases nothing
    /// itself.
    /// </summary>
    internal unsafe CArticleProperties(GARRIMEX.PDF.IArticleProperties* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Article collections Managed API.</para>
  /// </summary>
  internal class CArticles : GARRIMEX.NET.PDF.IArticles {
    /// <summary>
    /// <para>Article collections Managed API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IArticles* m_pNObj;
    /// <summary>
    /// As with CArticleProperties, the pointer is kept without a null check, and this class has no
    /// release step.
    /// </summary>
    internal unsafe CArticles(GARRIMEX.PDF.IArticles* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Document requirements Managed API.</para>
  /// </summary>
  internal partial class CDocReq : GARRIMEX.NET.PDF.IDocReq {
    /// <summary>
    /// <para>Document requirement API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IDocReq* m_pNObj;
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
    /// CDocReq uses the same order as CArticle: release first, then SuppressFinalize, then
    /// KeepAlive.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CDocReq(GARRIMEX.PDF.IDocReq* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Document requirements.</para>
  /// </summary>
  internal class CDocReqs : GARRIMEX.NET.PDF.IDocReqs {
    /// <summary>
    /// <para>Document requirements API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.IDocReqs* m_pNObj;
    /// <summary>
    /// Unlike CDocReq, CDocReqs is not partial and defines no Dispose; it only keeps the native
    /// pointer.
    /// </summary>
    internal unsafe CDocReqs(GARRIMEX.PDF.IDocReqs* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Log attributes Managed API.</para>
  /// </summary>
  internal partial class CLogAttributes : GARRIMEX.NET.PDF.ILogAttributes {
    /// <summary>
    /// <para>Log attributes API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PDF.ILogAttributes* m_pNObj;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // CLogAttributes follows the same pattern: disposing is tested, but either value reaches
      // ___Dispose.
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
    internal unsafe CLogAttributes(GARRIMEX.PDF.ILogAttributes* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
