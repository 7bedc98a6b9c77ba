/*
 * Defines the enums that describe a signature and the ISignature interface itself. A signature
 * exposes its status, its signer and certificate, its format and digest, and its signing time.
 * SetOptions chooses the format, the digest, the optional parts to cover and, in one overload, a
 * time format. Sign takes a certificate, with or without a separate key.
 */
using System.Runtime.InteropServices;
using System;

namespace GARRIMEX.NET.XPS
{
	public enum signature_status : int
	{
		signature_status_unknown = 0,
		signature_status_unsigned = 1,
		signature_status_invalid = 2,
        signature_status_valid = 3,
	}

	/// <summary>
	/// The SHA-2 members use the hash size in bits as their value, and they match signature_digest
	/// number for number. So 256 means SHA-256 in both enums.
	/// </summary>
	public enum signature_format : int
	{
		signature_format_unknown = 0,
		signature_format_rsa_sha1 = 1,
		signature_format_rsa_sha256 = 256,
		signature_format_rsa_sha384 = 384,
		signature_format_rsa_sha512 = 512,
	}

	public enum signature_digest : int
	{
		signature_digest_unknown = 0,
		signature_digest_sha1 = 1,
		signature_digest_sha256 = 256,
		signature_digest_sha384 = 384,
		signature_digest_sha512 = 512,
	}

	/// <summary>
	/// Each named part is a distinct bit, so parts combine with bitwise OR; for example, sign_certs
	/// | core_props = 2 | 16 = 18. The value all is 4095, the low twelve bits, which covers every
	/// named flag.
	/// </summary>
	public enum signature_optional_parts : int
	{
		signature_optional_parts_none = 0,
		signature_optional_parts_sign_orig = 1,
		signature_optional_parts_sign_certs = 2,
		signature_optional_parts_core_props = 16,
		signature_optional_parts_prn_ticket = 32,
		signature_optional_parts_disc_ctrl = 64,
		signature_optional_parts_all = 4095,
	}

	public interface ISignature : IDisposable
	{
		string ID { get; }
		signature_status Status { get; }
		string Signer { get; }
	    ICryptoCert SignerCert { get;}
		signature_format Format { get; }
		signature_digest Digest { get; }
		string TimeFormat { get; }

		/// <summary>
		/// The DateTime is passed by ref so the call can write into the caller's variable.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetSigningTime(ref System.DateTime t);
		void SetOptions(signature_format format, signature_digest digest,
			signature_optional_parts parts, string timeformat);
		void SetOptions(signature_format format, signature_digest digest,
			signature_optional_parts parts);
		void Sign(ICryptoCert pCert, ICryptoKey pKey);
		void Sign(ICryptoCert pCert);
	}
}
