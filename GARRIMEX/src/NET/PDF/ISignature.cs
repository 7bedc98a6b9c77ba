using System;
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
/// Signature dictionary<br />
/// </summary>
/// <remarks><para>See Steps for digitally signing a PDF:</para><para><a target="_blank" href="http://blog.idrsolutions.com/2010/03/steps-for-digitally-signing-a-pdf/">http://blog.idrsolutions.com/2010/03/steps-for-digitally-signing-a-pdf</a></para></remarks>
public interface ISignature : IDisposable
{
    /// <summary>Status of the signature</summary>
    signature_status Status { get; }
    /// <summary>Reason of signing</summary>
    string Reason { get; set; }
    /// <summary>Location</summary>
    /// <remarks><para>region.subregion.subregion. State or region should be first.</para><para>Examples: California.Orange County.Irvine, England.London.London</para></remarks>
    string Location { get; set; }
    /// <summary>Contact information for verifying signature</summary>
    string ContactInfo { get; set; }
    /// <summary>Signature format</summary>
    signature_format Format { get; }
    /// <summary>Message digest algorithm</summary>
    signature_digest Digest { get; }
    /// <summary>Signature handler. Updated after verification if the user name is not provided.</summary>
    string Handler { get; }

    /// <summary>Specified method</summary>
    /// <param name="sMethod">Method name</param>
    ISignatureReference GetReference(string sMethod);
    /// <summary>Signature properties compatible with PDF 1.5</summary>
    /// <param name="bCreate">Create if not exist</param>
    /// <param name="bClear">Clear after get</param>
    IRawProps GetBuildProps([MarshalAs(UnmanagedType.U1)] bool bCreate, [MarshalAs(UnmanagedType.U1)] bool bClear);
    /// <summary>Get CMS (PKCS#7) signature. Actual after verification or/and timestamping.</summary>
    /// <returns><para>DER-encoded PKCS#7 binary data for signature</para><para>For c# users: do not use the standard synchronous 'stream.Read' since it causes threading exception. Call 'stream.SafeRead' instead.</para></returns>
    /// <remarks>This takes no effect on a timestamp.</remarks>
    ISequentialStream GetCryptoMessage();
    /// <summary>Check the signature in accordance with on PAdES specifications and in entirety with respect to all certificate values</summary>
    pades_conf GetPAdESStatus();

    /// <summary>Name of the person or authority signing the document</summary>
    string Signer { get; }
    /// <summary>Signer certificate</summary>
    ICryptoCert SignerCert { get; }
    /// <summary>Document timestamp status. Updated after re-verification.</summary>
    timestamp_status TimestampStatus { get; }
    /// <summary>Authority certificate of this timestamp</summary>
    ICryptoCert TimestampAuthority { get; }

    /// <summary>Signing time</summary>
    /// <param name="t">Signing time</param>
    /// <returns>True if successfull, otherwise False</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    bool GetSigningTime(ref DateTime t);

    /// <summary>Ready signature for verification</summary>
    /// <param name="pCert">Signer certificate</param>
    /// <param name="pKey">Signer key</param>
    /// <param name="format">Signature format for the built-in signature handler</param>
    /// <param name="digest">Message digest algorithm for the built-in signature handler</param>
    /// <remarks>This pins the certificate in accordance with RFC 3296 section 2.6.4 and contains no signing operations. This method is used internally at verification with the built-in signature handler.</remarks>
    void SignatureInquiry(ICryptoCert pCert, ICryptoKey pKey, signature_format format, signature_digest digest);

    /// <summary>Ready signature for verification</summary>
    /// <param name="pCert">Signer certificate</param>
    /// <param name="pKey">Signer key</param>
    /// <param name="format">Signature format for the built-in signature handler</param>
    /// <param name="digest">Message digest algorithm for the built-in signature handler</param>
    /// <param name="bIncUpdate">Apply the incremental update at signing</param>
    /// <param name="szHandler">External handler</param>
    /// <remarks>This pins the certificate in accordance with RFC 3296 section 2.6.4 and contains no signing operations. This method is used internally at verification with the built-in signature handler.</remarks>
    void SignatureInquiry(ICryptoCert pCert, ICryptoKey pKey, signature_format format, signature_digest digest, [MarshalAs(UnmanagedType.U1)] bool bIncUpdate, string szHandler);
    /// <summary>Ready document timestamp request</summary>
    /// <param name="sTSA_URL">Timestamp authority URL (plain HTTP)</param>
    void TimestampInquiry(string sTSA_URL);
    /// <summary>Ready document timestamp request</summary>
    /// <param name="sTSA_URL">Timestamp authority URL</param>
    /// <param name="sUsername">Username if required</param>
    /// <param name="sPassword">Password if required</param>
    /// <param name="bHTTPS">Secure connection if required</param>
    /// <param name="digest">Timestamp digest algorithm</param>
    void TimestampInquiry(string sTSA_URL, string sUsername, string sPassword, [MarshalAs(UnmanagedType.U1)] bool bHTTPS, signature_digest digest);

    /// <summary>Prepare signature for PAdES conformance</summary>
    /// <param name="cnf">Target conformance level</param>
    void SetPAdES(pades_conf cnf);

    /// <summary>Determine file offset of bytes covered by signature</summary>
    /// <param name="ind">Index of the byte interval</param>
    /// <param name="end">False for start offset, True for end offset</param>
    uint GetByteRange(uint ind, [MarshalAs(UnmanagedType.U1)] bool end);
}

}
