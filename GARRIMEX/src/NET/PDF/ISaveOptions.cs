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
/// The options of saving a document<br />
/// </summary>
public interface ISaveOptions
{
    /// <summary>Update the unique document identifier upon saving/incremental updating</summary>
    bool AutoUpdateID { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Update the modification date in the document Info dictionary upon saving/incremental updating</summary>
    bool AutoUpdateMDate { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Automatically synchonize the document Info dictionary to the document metadata upon saving/incremental updating</summary>
    bool AutoUpdateMetadata { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Automatically downgrade the document security to the lowest compatibility level in accordance with enabled features</summary>
    bool AutoDowngradeSecurity { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Automatically reset the default modified flag after saving/incremental updating</summary>
    bool AutoResetModified { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Update the PDF conformance identifier in the XMP metadata upon saving/incremental updating</summary>
    pdfa PDFAVersionInMetadata { get; set; }
    /// <summary>Generate the linearized file</summary>
    /// <remarks>Linearization is the process of arranging objects of PDF file into order suitable for network streaming (access them in the reverse order). If the linearization is enabled then all document objects except of cross-reference table are saved first. This permits browsers and multimedia clients to open and read the document before its rest data was arrived.</remarks>
    bool Linearized { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Escape the Unicode markers for the string values</summary>
    bool EscUnicodeMarker { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>Numeric precision for saving floating-point values</summary>
    uint NumericPrecision { get; set; }
    /// <summary>Automatically keep the document information dictionary and metadata synchonized, in accordance with relevant standards</summary>
    bool AutoSyncPropsInMetadata { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set; }
}

}
