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
/// Single media rendition<br />
/// </summary>
/// <remarks><para>See <a href="http://www.adobeforums.com/webx/.3bbfc051" alt="noreferrer" target="_blank">http://www.adobeforums.com/webx/.3bbfc051</a></para></remarks>
public interface ISingleRendition : IMediaRendition
{
    /// <summary>Media clip</summary>
    /// <param name="bCreate">Create if not exist</param>
    /// <param name="bSection">Use media section specification</param>
    IMediaClip GetClip([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bSection);

    /// <summary>Play parameters for this instance</summary>
    /// <param name="bCreate">Create if not exist</param>
    IMediaPlay GetPlay([MarshalAs(UnmanagedType.U1)] bool bCreate);

    /// <summary>Interactive video options</summary>
    /// <param name="bCreate">Create if not exist</param>
    IMediaScreen GetScreen([MarshalAs(UnmanagedType.U1)] bool bCreate);
}

}
