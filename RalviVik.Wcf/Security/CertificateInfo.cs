using System.Security.Cryptography.X509Certificates;

namespace RalviVik.Wcf.Security
{
    /// <summary>
    /// Where the server certificate of an HTTPS endpoint is found.
    /// </summary>
    public class CertificateInfo
    {
        public StoreLocation StoreLocation { get; set; }
        public StoreName StoreName { get; set; }
        public string Thumbprint { get; set; }
    }
}
