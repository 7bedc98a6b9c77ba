using System;

namespace RalviVik.PDF.Exceptions
{
    /// <summary>An image's SHA-256 hash does not match the hash it was handed with.</summary>
    public class HashVerificationFailed : Exception
    {
        public HashVerificationFailed(string message) : base(message) { }
    }

    /// <summary>The signing certificate is not in the user's store with its private key.</summary>
    public class SignatureCertificateNotFound : Exception
    {
        public SignatureCertificateNotFound(string message) : base(message) { }
    }
}
