using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    /// <summary>
    /// Text field; RichText is used only when AllowRichText is true.
    /// </summary>
    public interface ITextField : IFormField
    {
        bool Multiline { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool AllowRichText { [return: MarshalAs(UnmanagedType.U1)] get;  }
        string Value {set; get;} // setting a value clears the RichText
        string FormattedValue { get;}   // get this with highlighting of flagged fields
        /// <summary>
        /// Setting Value clears this.
        /// </summary>
        XHTML.IRichText RichText {set; get;}
    }
}
