using System;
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
/// Embedded media file<br />
/// </summary>
public interface IRichMediaFile : IDisposable
{
    /// <summary>Media type</summary>
    media_type Type { get; }
    /// <summary>File reference</summary>
    IFileRef File { get; }

    /// <summary>Additional properties</summary>
    /// <param name="bCreate">Create if not exist</param>
    IRawProps GetProps([MarshalAs(UnmanagedType.U1)] bool bCreate);
}

}
