namespace UiPath
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Named scraping options set one by one before UiNode.Scrape. Id: a placeholder, the tree
    /// holds no copy.
    /// </summary>
    [ComImport, Guid("0066B0E9-6AD2-4A70-84D5-700766CBE002"), TypeLibType((short) 0x10c0)]
    public interface IUiScrapeOptions
    {
        /// <summary>
        /// The value travels as a VARIANT: an enum, bool or int, by option.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UiScrapeOptions Set([MarshalAs(UnmanagedType.BStr), In] string bstrAttr, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
    }

    /// <summary>
    /// What UiNode.Scrape returns: the plain text and, with "extractinfo", one UiTextInfo per
    /// piece of text. Id: a placeholder, the tree holds no copy.
    /// </summary>
    [ComImport, Guid("046EA28D-8680-4980-B3F7-E5B11D134BE5"), TypeLibType((short) 0x10c0)]
    public interface UiScrapeResult
    {
        [DispId(1)]
        string text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// A SAFEARRAY of VARIANTs holding UiTextInfo records; null when no text info was asked for.
        /// </summary>
        [DispId(2)]
        object textInfo { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    /// <summary>
    /// One piece of scraped text with its screen rectangle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UiTextInfo
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string text;
        public UiRect rectangle;
    }

    /// <summary>
    /// Screen rectangle of a UiTextInfo, in pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UiRect
    {
        public int left;
        public int top;
        public int width;
        public int height;
    }

    /// <summary>
    /// Value of the "scrapingmethod" option. The numbers are this tree's; the type library's are
    /// not in it.
    /// </summary>
    public enum UiScrapingMethod
    {
        UI_SCREEN_SCRAPING = 0,
        UI_NATIVE = 1
    }

    /// <summary>
    /// OCR engines of UiSystem; no caller names a member.
    /// </summary>
    public enum UiOCREngine
    {
    }

    /// <summary>
    /// Default selection of UiNode.SelectInteractive; no caller names a member.
    /// </summary>
    public enum UiSelectionType
    {
    }
}
