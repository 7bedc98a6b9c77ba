/*
 * Numeric field read as raw text, as formatted text, or as a double through GetValue's ref
 * argument, which also returns a bool.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface INumericField : IFormField
    {
        string Value
        {
            set; get;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetValue(ref double val);
        void SetValue(double val);
        string FormattedValue { get; }
    }
}
