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
/// Rich Media content<br />
/// </summary>
public interface IRichMediaContent : IDisposable
{
    /// <summary>Number of embedded files</summary>
    uint FileCount { get; }
    /// <summary>Enumerate identifiers of embedded files</summary>
    /// <param name="ind">Zero-based index of the file</param>
    string GetFileID(uint ind);
    /// <summary>Get embedded file</summary>
    /// <param name="sID">File ID</param>
    IFileRef GetFile(string sID);
    /// <summary>Add new embedded file</summary>
    /// <param name="sID">New file ID</param>
    IFileRef AddFile(string sID);
    /// <summary>Remove embedded file</summary>
    /// <param name="sID">Removed file ID</param>
    void RemoveFile(string sID);

    /// <summary>Enumerate scenes</summary>
    /// <param name="pScene">Current scene, or null for the first one</param>
    IRichMediaScene GetNextScene(IRichMediaScene pScene);
    /// <summary>Add new scene</summary>
    /// <param name="t">Type of scene root</param>
    IRichMediaScene AddScene(media_type t);
    /// <summary>Remove scene</summary>
    /// <param name="pScene">Removed scene</param>
    void RemoveScene(IRichMediaScene pScene);

    /// <summary>Enumerate 3D views</summary>
    /// <param name="pView">Current view, or null for the first one</param>
    I3DView GetNextView(I3DView pView);
    /// <summary>Add new 3D view</summary>
    I3DView AddView();
    /// <summary>Remove 3D view</summary>
    /// <param name="pView">Removed view</param>
    void RemoveView(I3DView pView);
}

}
