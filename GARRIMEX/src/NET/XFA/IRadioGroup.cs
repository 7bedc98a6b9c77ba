/*
 * Group of fields addressed by index. Its Value is a uint and its read-only flag is a one-byte
 * bool.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface IRadioGroup : IFormNode
    {
        bool Readonly { [return: MarshalAs(UnmanagedType.U1)] get;  }

        uint Count { get; }
        IFormField Item(uint idx);
        uint Value { set; get; }
    }
}
