using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XHTML
{
    /// <summary>
    /// Document that is built by importing text, images, HTML, SVG or MathML.
    /// </summary>
    public interface IRichTextDocument : ISimpleDocument
    {
        IRichTextStyle GetDefaultStyle();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SearchPlainText(ISequentialStream pStream, string sText, uint TxtEnc, uint Opt);
        void ImportPlainText(ISequentialStream pStream, uint TxtEnc, uint flags);
        /// <summary>
        /// Flags take rich_text_image values, for example to adjust or fit the page size.
        /// </summary>
        void ImportImage(ISequentialStream pStream, uint DPI, uint flags);
        /// <summary>
        /// Flags take rich_text_html values.
        /// </summary>
        void ImportHTML(ISequentialStream pStream, uint flags);
        void ImportSVG(ISequentialStream pStream, uint DPI, uint flags);
        void ImportMML(ISequentialStream pStream, uint DPI, string FontName, uint FontSize, uint flags);

        void SetPage(page_props props);
        void SetBackColor(sx_color c);

        // optional loader to read linked resources (like used for HTML rendering). Don't set any (default) to let the core read any resource by itself.
        // If import options allow linking remote url it is set to std_url_loader unless this is set
        void SetLoader(IDocLoader pLoader);
        
        /// <summary>
        /// The lock argument is passed through to the provider request.
        /// </summary>
        IImportProvider GetImportProvider([MarshalAs(UnmanagedType.U1)] bool @lock);
    }
}
