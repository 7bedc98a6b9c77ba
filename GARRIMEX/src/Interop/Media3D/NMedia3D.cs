/*
 * Three managed types each wrap one native 3D object through a pointer in m_pNObj, set by an
 * internal constructor. CScene and CView add a public Dispose that calls Dispose(true), which
 * calls ___Dispose, and then suppresses finalization; C3D defines only its constructor and pointer
 * field.
 */
namespace GARRIMEX.Interop.Media3D {
  /// <summary>
  /// <para>Scene view management.</para>
  /// </summary>
  internal partial class CScene : GARRIMEX.NET.Media3D.IScene {
    /// <summary>
    /// <para>Scene view management API.</para>
    /// </summary>
    internal unsafe GARRIMEX.Media3D.IScene* m_pNObj;
    /// <summary>
    /// On .NET Framework this attribute lets catch blocks in the method receive corrupted-state
    /// exceptions, such as access violations raised from native code; later runtimes ignore it.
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
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CScene(GARRIMEX.Media3D.IScene* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>Custom 3D view management.</para>
  /// </summary>
  internal partial class CView : GARRIMEX.NET.Media3D.IView {
    /// <summary>
    /// <para>Custom 3D view management API.</para>
    /// </summary>
    internal unsafe GARRIMEX.Media3D.IView* m_pNObj;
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
    /// KeepAlive after SuppressFinalize keeps this CView reachable until Dispose returns, so the
    /// collector cannot treat it as dead while the native release is still running.
    /// </summary>
    public new void Dispose() {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    internal unsafe CView(GARRIMEX.Media3D.IView* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
  /// <summary>
  /// <para>3D management.</para>
  /// </summary>
  internal class C3D : GARRIMEX.NET.Media3D.I3D {
    /// <summary>
    /// <para>3D management API.</para>
    /// </summary>
    internal unsafe GARRIMEX.Media3D.I3D* m_pNObj;
    /// <summary>
    /// C3D stores the pointer as passed, with no null check.
    /// </summary>
    internal unsafe C3D(GARRIMEX.Media3D.I3D* pNObj) {
      this.m_pNObj = pNObj;
    }
  }
}
