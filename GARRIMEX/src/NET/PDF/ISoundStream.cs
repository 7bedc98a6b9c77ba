using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Sound stream<br />
/// </summary>
public interface ISoundStream : IDisposable
{
    /// <summary>Samples per seconds</summary>
    uint Rate { get; set; }
    /// <summary>Number of channels</summary>
    uint Channels { get; set; }
    /// <summary>Bits per sample</summary>
    uint Bits { get; set; }
    /// <summary>Encoding format</summary>
    string Encoding { get; set; }
    /// <summary>Compression format</summary>
    string Compression { get; set; }

    /// <summary>Get sound samples</summary>
    /// <param name="pData">Output value</param>
    void GetStream(ref ISequentialStream pData);
    /// <summary>Set sound samples</summary>
    /// <param name="pData">Input value</param>
    void SetStream(ISequentialStream pData);
}

}
