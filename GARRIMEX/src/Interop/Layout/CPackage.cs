/*
 * Holds a native Layout package pointer behind the managed IPackage interface; the internal
 * constructor sets it, and Dispose leads to ___Dispose.
 */
using GARRIMEX.Interop.Layout;
using GARRIMEX.Layout;
using GARRIMEX.NET.Layout;
namespace GARRIMEX.Interop.Layout {
  /// <summary>
  /// <para>Page range and sort order Managed API.</para>
  /// </summary>
  internal partial class CPackage : GARRIMEX.NET.Layout.IPackage {
    /// <summary>
    /// <para>Page range and sort order API.</para>
    /// </summary>
    internal unsafe GARRIMEX.Layout.IPackage* m_pNObj;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // Both values of disposing call ___Dispose, so the same release step runs however this
      // method is reached.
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
    /// The pointer is kept exactly as given and is not checked for null.
    /// </summary>
    internal unsafe CPackage(GARRIMEX.Layout.IPackage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
