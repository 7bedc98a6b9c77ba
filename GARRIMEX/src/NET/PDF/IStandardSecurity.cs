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
/// Document encryption<br />
/// </summary>
public interface IStandardSecurity
{
    /// <summary>Full control of the authenticated user (both User or Owner are required)</summary>
    bool FullControl { [return:MarshalAs(UnmanagedType.U1)] get; }
    /// <summary>Encryption algorithm</summary>
    /// <remarks>Setting of this property causes regeneration of encryption payload.</remarks>
    encryption_algorithm EncryptionAlgorithm { get; set; }
    /// <summary>Encryption key length</summary>
    /// <remarks>Setting of this property causes regeneration of encryption payload.</remarks>
    encryption_key_length EncryptionKeyLength { get; set; }
    /// <summary>Document permissions. Always read-only if full control by owner is implemented (see <see cref="GARRIMEX.NET.PDF.IStandardSecurity.FullControl" />)</summary>
    /// <remarks>Only the namespace-constants are the valid values of this property. Use them for the setting or testing.</remarks>
    uint Permissions { get; set; }
}

}
