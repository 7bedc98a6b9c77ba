using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace RalviVik.Jobs.Config
{
    /// <summary>
    /// The configured certificate as the desktop's scanner signs with it: the certificate of Binary, and whether the
    /// user's certificate store holds it with its private key.
    /// </summary>
    public partial class CertificateConfig
    {
        public X509Certificate2 Certificate
        {
            get { return Binary == null || Binary.Length == 0 ? null : new X509Certificate2(Binary); }
        }

        public bool HasPrivateKey()
        {
            var certificate = Certificate;
            if (certificate == null)
            {
                return false;
            }

            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false)
                    .OfType<X509Certificate2>().Any(c => c.HasPrivateKey);
            }
            finally
            {
                store.Close();
            }
        }
    }
}
