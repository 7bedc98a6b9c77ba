using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Common base of the schemes; SchemeType tells which sub-interface to cast to.
    /// </summary>
    public interface IScheme : IDisposable
    {
        xmp_scheme SchemeType { get;  } // IXMPScheme subinterface identifier

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPresent(); // scheme properties exists in current XMP

        void Clear(); // clear XMP metadata stored in the scheme
    }
}
