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
/// Screen annotation<br />
/// </summary>
public interface IScreen : IAnnot
{
    /// <summary>Short description</summary>
    string Title { get; set; }
    /// <summary>Appereance</summary>
    IAnnotDesign Design { get; }
    /// <summary>Screen rendition (play media content in screen area)</summary>
    IMediaRendition Rendition { get; }

    /// <summary>Media rendition action</summary>
    /// <param name="bCreate">Create if not exist</param>
    IActionRendition GetRenditionAction([MarshalAs(UnmanagedType.U1)] bool bCreate);
    /// <summary>Update appearance according to apperance dictionary set</summary>
    void ResetAppearance();
}

}
