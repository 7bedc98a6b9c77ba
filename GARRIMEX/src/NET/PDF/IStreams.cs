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
/// Collection of data streams<br />
/// </summary>
public interface IStreams : IDisposable
{
    /// <summary>Number of data streams</summary>
    uint Count { get; }
    /// <summary>Get data stream</summary>
    /// <param name="ind">Zero-based item index</param>
    ISequentialStream Item(uint ind);
}

}
