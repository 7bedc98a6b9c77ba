namespace RalviVik.Desktop.Plugins.Signature.Faults
{

    /// <summary>
    /// Signature hash verification failed
    /// </summary>
    public class HashVerificationFailed { }

    /// <summary>
    /// Certificate verification failed
    /// </summary>
    public class SignatureCertificateVerificationFailed { }


    /// <summary>
    /// Certificate not found by given parameters
    /// </summary>
    public class SignatureCertificateNotFound { }

}
