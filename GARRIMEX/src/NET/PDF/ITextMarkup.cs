using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Interface to comment annotation<br />
/// </summary>
public interface ITextMarkup : IMarkupAnnot
{
    /// <summary>Marked up text</summary>
    GARRIMEX.NET.Graphics.IRegion Region { get; }
    /// <summary>Markup region</summary>
    /// <param name="pReg">Region</param>
    /// <remarks>This takes no effect on a redaction</remarks>
    void SetRegion(GARRIMEX.NET.Graphics.IRegion pReg);
}

}
