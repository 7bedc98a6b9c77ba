/*
 * Adds to every form node its field_type and a read-only flag marshaled as one byte.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface IFormField : IFormNode
    {
        field_type FieldType { get; }
        bool Readonly { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
