/*
 * Date-time field read either as text or as a DateTime. GetTime fills the caller's DateTime
 * through ref and returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XFA
{
    public interface IDateTimeField : IFormField
    {
        string Value
        {
            set; get;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTime(ref DateTime t);
        void SetTime(DateTime t);
        string FormattedValue { get; }
    }
}
