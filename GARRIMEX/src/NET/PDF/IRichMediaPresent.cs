using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Rich Media presenting settings<br />
/// </summary>
public interface IRichMediaPresent
{
    /// <summary>Interactive content show type</summary>
    bool ShowWindowed { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Windowed content properties</summary>
    IRawProps GetWindowProps();

    /// <summary>Background opacity</summary>
    bool ShowTransparent { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Extended contextual UI</summary>
    bool ShowExtUI { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Passthrough contextual clicks</summary>
    bool PassContextClick { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
}

}
