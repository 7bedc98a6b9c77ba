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
/// Signature fields<br />
/// </summary>
public interface ISignatures
{
    /// <summary>Signature form properties</summary>
    uint Flags { get; set; }

    /// <summary>Enumerate signature fields</summary>
    /// <remarks>The signature field are enumerated up both by page and in reverse order on a page.</remarks>
    IFormField FirstSignature();
    /// <summary>Enumerate signature fields</summary>
    /// <param name="pPrev">Current signature field, or null for the first one</param>
    /// <remarks>The signature field are enumerated up both by page and in reverse order on a page.</remarks>
    IFormField NextSignature(IFormField pPrev);
    /// <summary>Add new field</summary>
    /// <param name="sFullName">Fully qualified field name</param>
    /// <remarks>The signature field should be linked to a widget annotation after adding.</remarks>
    IFormField AddSignature(string sFullName);
}

}
