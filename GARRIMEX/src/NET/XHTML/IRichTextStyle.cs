using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XHTML
{
    /// <summary>
    /// Character and paragraph formatting; use Clone to get a copy that can be changed separately.
    /// </summary>
    public interface IRichTextStyle : IDisposable
    {
        string FontFamily		// e.g. xps_resource_font:ascii:inter
        {
            set; get;
        }
        double FontSize			// in user units
        {
            set; get;
        }
        bool Italic
        {
            [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get;
        }
        /// <summary>
        /// For example 400 is normal and 700 is bold.
        /// </summary>
        uint Weight	// 100...900 - generally 400 normal, 700 (and above) bold
        {
            set; get;
        }
        /// <summary>
        /// 5 is normal, lower values condense and higher values expand.
        /// </summary>
        uint FontStretch// 1...9 - generally 1 ultracondensed, 3 condensed, 5 normal, 7 expanded, 9 ultraexpanded
        {
            set; get;
        }
        bool Underline
        {
            [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get;
        }
        bool Strikeout
        {
            [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get;
        }
        sx_color Color		// alpha means opacity; RGB means color
        {
            set; get;
        }
        text_alignment Alignment
        {
            set; get;
        }
        /// <summary>
        /// Zero means the default; for example 0.5 adds half an em.
        /// </summary>
        double LineHeight		// value for em's (or % of FontSize) to spare, 0 -> use default
        {
            set; get;
        }     
        double LetterSpacing	// value for em's (or % of FontSize) to spare, 0 -> use default
        {
            set; get;
        }
        /// <summary>
        /// For example 0.3 raises the text by 0.3 em and -0.3 lowers it.
        /// </summary>
        double Rise				// value for em's (or % of FontSize); positive simulates superscript, negative subscript
        {
            set; get;
        }
        IRichTextStyle Clone();
    }
}
