/*
 * Wraps a native FB package pointer in a managed object, and its public Dispose leads through
 * Dispose(bool) to ___Dispose.
 */
using GARRIMEX.FB;
using GARRIMEX.Interop.FB;
using GARRIMEX.NET.FB;
namespace GARRIMEX.Interop.FB {
  /// <summary>
  /// <para>Package Managed API.</para>
  /// </summary>
  internal partial class CPackage : GARRIMEX.NET.FB.IPackage {
    /// <summary>
    /// <para>Package API.</para>
    /// </summary>
    internal unsafe GARRIMEX.FB.IPackage* m_pNObj;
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
    /// The order matters: the release runs first, SuppressFinalize then drops this object from
    /// finalization, and KeepAlive keeps it reachable until the release call has returned.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CPackage(GARRIMEX.FB.IPackage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
