using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Watermark annotation<br />
/// </summary>
public interface IWatermark : IAnnot
{
    /// <summary>Resizing option</summary>
    bool RelPosition { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Horizontal margin (the fixed size positioning only)</summary>
    double HorOffset { get; set; }
    /// <summary>Vertical margin (the fixed size positioning only)</summary>
    double VertOffset { get; set; }

    /// <summary>Transform matrix applied to image (the fixed size positioning only)</summary>
    void GetMatrix(ref sx_matrix m);
    /// <summary>Set transform matrix to image (the fixed size positioning only)</summary>
    void SetMatrix(sx_matrix m);
}

}
