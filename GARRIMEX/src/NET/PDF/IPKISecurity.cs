/*
 * Extends IStandardSecurity with certificate recipients. One call adds a recipient with a
 * permission mask, another checks a certificate against a private key, and both return a one-byte
 * bool.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{
    public interface IPKISecurity : IStandardSecurity
    {
        [return: MarshalAs(UnmanagedType.U1)]bool AddRecipient(ICryptoCert pCert, uint PermissionsMask);
        [return: MarshalAs(UnmanagedType.U1)]bool VerifyRecipient(ICryptoCert pCert, ICryptoKey pPrivateKey);
    }
}
