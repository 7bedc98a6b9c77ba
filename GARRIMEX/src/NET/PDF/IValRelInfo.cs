using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Validation-related information<br />
/// </summary>
public interface IValRelInfo : IDisposable
{
    /// <summary>DER-encoded certificates to verify document signatures</summary>
    IStreams Certs { get; }
    /// <summary>DER-encoded OCSP responses to verify document signatures</summary>
    IStreams OCSPs { get; }
    /// <summary>DER-encoded CRLs to verify document signatures</summary>
    IStreams CRLs { get; }

    /// <summary>Timestamp associated with values</summary>
    /// <param name="t">Timestamp</param>
    /// <returns>True if successfull, otherwise False</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    bool GetCreatingTime(ref DateTime t);
    /// <summary>Timestamp associated with values</summary>
    /// <returns><para>DER-encoded CMS signature with empty content</para><para>For c# users: do not use the standard synchronous 'stream.Read' since it causes threading exception. Call 'stream.SafeRead' instead.</para></returns>
    ISequentialStream GetCreatingTimestamp();

    /// <summary>The unique object key</summary>
    /// <remarks>This key cannot be saved, thus updated before any saving. The key contains sets of characters and digits separated by underscore. Every set begins from cross-reference object generation number and consist from five chars of the name followed by 56-bit checksum in base 62 (up to 10 chars).</remarks>
    string GetKey();
}

}
