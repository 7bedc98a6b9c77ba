using System;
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
/// Signature reference<br />
/// </summary>
public interface ISignatureReference : IDisposable
{
    /// <summary>Transform method</summary>
    string Method { get; }
    /// <summary>Digest method</summary>
    string DigestMethod { get; set; }

    /// <summary>Method parameters</summary>
    /// <param name="bCreate">Create if not exist</param>
    /// <param name="bClear">Clear after get</param>
    IRawProps GetParams([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bClear);
    /// <summary>Reference properties</summary>
    IRawProps GetRawProps();
}

}
