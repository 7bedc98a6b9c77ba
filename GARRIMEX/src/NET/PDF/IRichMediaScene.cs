using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Rich Media scene<br />
/// </summary>
public interface IRichMediaScene : IDisposable
{
    /// <summary>Media type</summary>
    media_type Type { get; }

    /// <summary>Enumerate files by reference</summary>
    /// <param name="pFile">Current file, or null for the first one</param>
    IRichMediaFile GetNextFile(IRichMediaFile pFile);
    /// <summary>Add new file by reference</summary>
    /// <param name="t">Media type</param>
    /// <param name="sID">Embedded content file identifier</param>
    IRichMediaFile AddFile(media_type t, string sID);
    /// <summary>Remove file by reference</summary>
    /// <param name="pFile">Removed file</param>
    void RemoveFile(IRichMediaFile pFile);
}

}
