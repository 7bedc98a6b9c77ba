using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Rich text interface<br />
/// </summary>
public interface IRichText
{
    /// <summary>Text content as definition of elements identifiers with a grouping element identifier '#body'</summary>
    /// <remarks><para>The 'text' node of the document includes:</para><para>A1,&gt;/text/body&lt;P&gt;This is&lt;SPAN id="A1"&gt; text x&lt;/SPAN&gt; in body element.&lt;/P&gt;</para><para>A2,&gt;/text/B2&lt;P&gt;This is&lt;SPAN id="A2"&gt; text x&lt;/SPAN&gt; in B2 element.&lt;/P&gt;</para><para>SET_ELEMENT,B2,#body</para><para></para><para>The 'text' node is</para><para>&lt;text type="RTF"&gt;&lt;SPAN id="A1"&gt; text x&lt;/SPAN&gt; in &lt;SPAN id="B2"&gt; text x&lt;/SPAN&gt;&lt;/text&gt;</para></remarks>
    string Content { get; set; }
    /// <summary>Style of the initial content</summary>
    /// <remarks>The '&lt;defaultStyle />' element must be the first child of the '&lt;stylesheet />' element of the XFA form. See XFA Rich Text Formatting Sample</remarks>
    string Style { get; set; }
    /// <summary>Alignment of the text</summary>
    text_alignment Alignment { get; set; }

    /// <summary>Rich text object from DOM</summary>
    GARRIMEX.NET.XHTML.IRichText GetRT();
    /// <summary>Update element content</summary>
    void UpdateRT(GARRIMEX.NET.XHTML.IRichText pRT);
}

}
