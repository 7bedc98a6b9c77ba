/*
 * Holds a native OCF package pointer behind the managed IPackage interface; calling Dispose runs
 * ___Dispose through Dispose(true) and then suppresses finalization.
 */
using GARRIMEX.Interop.OCF;
using GARRIMEX.NET.OCF;
using GARRIMEX.OCF;
namespace GARRIMEX.Interop.OCF {
  /// <summary>
  /// <para>Package Managed API.</para>
  /// </summary>
  internal partial class CPackage : GARRIMEX.NET.OCF.IPackage {
    /// <summary>
    /// <para>Package API.</para>
    /// </summary>
    internal unsafe GARRIMEX.OCF.IPackage* m_pNObj;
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
    /// KeepAlive comes last so this object stays reachable until the release and SuppressFinalize
    /// have both finished.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    /// <summary>
    /// The pointer is kept as given, without a null check.
    /// </summary>
    internal unsafe CPackage(GARRIMEX.OCF.IPackage* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
