namespace GARRIMEX.Interop.Content {
  /// <summary>
  /// <para>Font object Managed API.</para>
  /// </summary>
  internal class CFont : GARRIMEX.NET.Content.IFont {
    /// <summary>
    /// <para>Font API.</para>
    /// </summary>
    internal unsafe GARRIMEX.Content.IFont* m_pNObj;
    /// <summary>
    /// The pointer is stored as given, with no null check and no copy, so this wrapper refers to
    /// the same native font object as the caller.
    /// </summary>
    internal unsafe CFont(GARRIMEX.Content.IFont* pFont) {
      m_pNObj = pFont;
    }
  }
}
