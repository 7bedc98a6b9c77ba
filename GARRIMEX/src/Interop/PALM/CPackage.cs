/*
 * Managed wrapper for a native PALM package pointer that only the internal constructor assigns;
 * calling Dispose releases it through ___Dispose.
 */
using GARRIMEX.Interop.PALM;
using GARRIMEX.NET.PALM;
using GARRIMEX.PALM;
namespace GARRIMEX.Interop.PALM {
  /// <summary>
  /// <para>Package Managed API.</para>
  /// </summary>
  internal partial class CPackage : GARRIMEX.NET.PALM.IPackage {
    /// <summary>
    /// <para>Package API.</para>
    /// </summary>
    internal unsafe GARRIMEX.PALM.IPackage* m_pNObj;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      // The disposing flag does not change the outcome, because both branches make the same
      // ___Dispose call.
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
    internal unsafe CPackage(GARRIMEX.PALM.IPackage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
