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
/// Rubber stamp annotation<br />
/// </summary>
public interface IStamp : IMarkupAnnot
{
    /// <summary>Appearance type</summary>
    stamp_icon Icon { get; set; }
    /// <summary>Name of annotation icon</summary>
    string Name { get; set; }
    /// <summary>Update appereance with respect to appearance dictionary</summary>
    void ResetAppearance();
}

}
