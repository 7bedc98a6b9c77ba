/*
 * Extends IStandardSecurity with owner and user password setters, each returning a one-byte bool,
 * and a factory for IPasswordVerifier objects.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
    public interface IPasswordSecurity : IStandardSecurity
    {
        [return: MarshalAs(UnmanagedType.U1)]bool SetOwnerPassword(string sPassword);
        [return: MarshalAs(UnmanagedType.U1)]bool SetUserPassword(string sPassword);
        IPasswordVerifier CreatePasswordVerifier();
    }
}
