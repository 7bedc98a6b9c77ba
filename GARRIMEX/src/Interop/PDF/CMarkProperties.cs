/*
 * A managed wrapper holds a native pointer to a set of mark properties and exposes them through
 * IMarkProperties. Properties are enumerated by index or looked up by name, classified by
 * mark_prop, and read or written as strings, numbers or nested property sets.
 */
namespace GARRIMEX.Interop.PDF
{
    using GARRIMEX.NET.PDF;
    using GARRIMEX.PDF;

    using System;

    // mark properties
    internal unsafe partial class CMarkProperties : IMarkProperties, IDisposable
    {
        internal IRawProps* m_pNObj;

        /// <summary>
        /// Stores the pointer exactly as given, without checking it for null.
        /// </summary>
        internal CMarkProperties(IRawProps* pMarkProperties)
        {
            m_pNObj = pMarkProperties;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GARRIMEX.NET.PDF
{
    using System;
    using System.Runtime.InteropServices;

    public enum mark_prop
    {
        /// <summary>
        /// The values are explicit and skip 4, so code must not treat the members as a contiguous
        /// range.
        /// </summary>
        mark_prop_arr = 6,
        mark_prop_dict = 5,
        mark_prop_num = 3,
        mark_prop_str = 2,
        mark_prop_name = 1,
        mark_prop_unknown = 0,
    }

    public interface IMarkProperties
    {
        UInt32 Count { get; }

        String GetPropName(UInt32 ind);
        mark_prop GetPropType(String name);
        void RemovePropW(String name);

        String GetString(String name);
        /// <summary>
        /// The flag is marshalled as a single unsigned byte rather than a four-byte Win32 BOOL.
        /// </summary>
        void SetString(String name, String val, [MarshalAs(UnmanagedType.U1)] bool bName);

        double GetNum(String name);
        void SetNum(String name, double val);

        IMarkProperties GetSubProps(String name);
        void SetSubProps(String name, [MarshalAs(UnmanagedType.U1)] bool bDict);
    }
}
