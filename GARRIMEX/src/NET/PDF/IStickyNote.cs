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
/// Text annotation<br />
/// </summary>
public interface IStickyNote : IMarkupAnnot
{
    /// <summary>Appearance type</summary>
    sticky_icon Icon { get; set; }
    /// <summary>Name of annotation icon</summary>
    string Name { get; set; }
    /// <summary>Update appereance with respect to appearance dictionary</summary>
    void ResetAppearance();
}

}
