/*
 * Declares an asynchronous WCF contract, in Begin/End pairs, for showing a certificate passed as
 * DER-encoded bytes and for selecting one, which comes back as CertificateInfo.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;

namespace RalviVik.Desktop.Plugins.Signature
{
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.Signature")]
    public interface ISignatureService
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginShowCertificate(byte[] derEncodedCertificate, AsyncCallback callback, object state);
        void EndShowCertificate(IAsyncResult asyncResult);

        /// <summary>
        /// Takes nothing besides callback and state; the chosen certificate is returned by
        /// EndSelectCertificate.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSelectCertificate(AsyncCallback callback, object state);
        CertificateInfo EndSelectCertificate(IAsyncResult asyncResult);
    }
}
