using RalviVik.Desktop.Plugins.Signature.Faults;
using RalviVik.Security;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;

namespace RalviVik.Desktop.Plugins.Signature
{
    /// <summary>
    /// Signature Services contract
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.Signature")]
    public interface ISignatureService
    {
        /// <summary>
        /// Shows the certificate.
        /// </summary>
        /// <param name="derEncodedCertificate">certificate der encoded certificate.</param>
        [OperationContract]
        void ShowCertificate(byte[] derEncodedCertificate);



        /// <summary>
        /// Selects the certificate.
        /// </summary>
        /// <returns>certificate info</returns>
        [OperationContract]
        CertificateInfo SelectCertificate();
      

        /// <summary>
        /// Signs the PDF with document verification.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        /// <param name="signatureCertificate">The signature certificate.</param>
        /// <param name="sha256Hash">The sha256 hash.</param>
        /// <exception cref="SignatureCertificateNotFound">Certificate not found by given parameters</exception>
        /// <exception cref="SignatureCertificateVerificationFailed">Certificate verification failed</exception>
        /// <exception cref="HashVerificationFailed">Signature hash verification failed</exception>
        [FaultContract(typeof(SignatureCertificateNotFound))]
        [FaultContract(typeof(SignatureCertificateVerificationFailed))]
        [FaultContract(typeof(HashVerificationFailed))]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract]
        void SignPdfWithDocumentVerification(string source, string target, byte[] signatureCertificate, byte[] sha256Hash);
      

        /// <summary>
        /// Signs the PDF.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        /// <param name="signatureCertificate">The signature certificate.</param>
        /// <exception cref="SignatureCertificateNotFound">Certificate not found by given parameters</exception>
        /// <exception cref="SignatureCertificateVerificationFailed">Certificate verification failed</exception>
        [FaultContract(typeof(SignatureCertificateNotFound))]
        [FaultContract(typeof(SignatureCertificateVerificationFailed))]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        [OperationContract]
        void SignPdf(string source, string target, byte[] signatureCertificate);

        /// <summary>
        /// Used for jQuery Options request interception.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>response Message</returns>
        [OperationContract]
        Message HandleHttpOptions(Message input);

    }
}
