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
/// Verification status<br />
/// </summary>
public interface IStatusPDFA
{
    /// <summary>Receive verification status message</summary>
    /// <returns>Return False to terminate verification process</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    bool OnMessage(IMessagePDFA pMess);
}

}
