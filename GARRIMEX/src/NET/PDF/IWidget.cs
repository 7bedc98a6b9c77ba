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
/// Widget annotation<br />
/// </summary>
public interface IWidget : IAnnot
{
    /// <summary>Interactive form field</summary>
    IFormField FormField { get; }
    /// <summary>Widget appearance</summary>
    IAnnotDesign Design { get; }
    /// <summary>Widget barcode image</summary>
    IBarcodeImage BarcodeImage { get; }
    /// <summary>Reset barcode image, adjust image size with respect to annotation rect</summary>
    /// <param name="format">Barcode format</param>
    /// <remarks>Other settings should be updated earlier until this operation.</remarks>
    void ResetBarcodeImage(GARRIMEX.NET.Barcode.barcode_format format);
    /// <summary>Update appereance with respect to actual annotation and field properties</summary>
    /// <param name="bClear">Clear previous appearance</param>
    void ResetAppearance([MarshalAs(UnmanagedType.U1)] bool bClear);

    /// <summary>Search for page with annotation (the version without parent)</summary>
    /// <param name="bRemoveLost">Unlink annotatiom if the page was lost</param>
    /// <remarks>Parent of annotation is the page which first found this annotation in his own or inherited list of annots. You can search parent for annotations established in external PDF stream by various handlers.</remarks>
    IPage FindPage([MarshalAs(UnmanagedType.U1)] bool bRemoveLost);
}

}
