using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// The preferrable behaviour of PDF viewer<br />
/// </summary>
public interface IViewerOptions
{
    /// <summary>Default page layout</summary>
    /// <remarks>Only the namespace-constants are the valid values of this property. Use them for the setting or testing.</remarks>
    page_layout PageLayout { get; set; }
    /// <summary>User interface options</summary>
    /// <remarks>Combination of the namespace-constants. Use them for testing or setting properties. You can also request properties as raw value including unused flags.</remarks>
    uint UIOptions { get; set; }
}

}
