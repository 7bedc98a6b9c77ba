/*
 * Describes an index template: id, name, OCR and barcode flags, hotfolder and an optional
 * certificate configuration. The certificate check is a delegate that comes from the constructor
 * or, when a config holding a certificate is assigned, from that config's HasPrivateKey. Static
 * members build two fixed templates and recognize them by comparing ids with constants.
 */
using System;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Jobs;
using RalviVik.Jobs.Config;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Isolation;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public class IndexTemplateM
    {
        private CertificateConfig certificateConfig;
        private Func<bool> verifyCertificateAvailability;

        public Guid ConfigurationId { get; private set; }
        public string Name { get; private set; }

        public CertificateConfig CertificateConfig
        {
            get { return certificateConfig; }
            set
            {
                certificateConfig = value;

                // Assigning null, or a config without a certificate, keeps whatever verifier was
                // set before. For example, a constructor-supplied verifier survives
                // CertificateConfig = null.
                if (value != null && value.Certificate != null)
                {
                    // Binds to the assigned config instance, so later checks run against that
                    // object.
                    verifyCertificateAvailability = certificateConfig.HasPrivateKey;
                }
            }
        }

        public bool IsOcrEnabled { get; set; }
        public bool IsBarcodeRecognitionEnabled { get; set; }
        public string Hotfolder { get; set; }

        public bool HasCertificate
        {
            get
            {
                return CertificateConfig != null && CertificateConfig.Certificate != null;
            }
        }
        
        public IndexTemplateM(string name, Guid configurationId)
        {
            ConfigurationId = configurationId;
            Name = name;
        }

        public IndexTemplateM(string name, Guid configurationId, Func<bool> verifyCertificateAvailability)
        {
            ConfigurationId = configurationId;
            Name = name;
            this.verifyCertificateAvailability = verifyCertificateAvailability;
        }

        /// <summary>
        /// Needs both a CertificateConfig and a verifier. The verifier comes from the
        /// three-argument constructor or from a config whose Certificate is set, which is what
        /// HasCertificate reports.
        /// </summary>
        public bool VerifyCertificateAvailability()
        {
            if (CertificateConfig == null)
            {
                throw new Exception("No certificate assigned");
            }
            return verifyCertificateAvailability.Invoke();
        }

        /// <summary>
        /// Each get builds a new instance, so callers can change its flags without affecting
        /// others. Identity is the ConfigurationId checked by IsDefaultTemplate.
        /// </summary>
        public static IndexTemplateM DefaulTemplate
        {
            get
            {
                var template = new IndexTemplateM(Resources.DefaultStorageSetting, Constants.DefaultIndexTemplateId)
                {
                    IsOcrEnabled = true,
                    IsBarcodeRecognitionEnabled = true,
                    Hotfolder = ActivityId.DefaultBusiness
                };

                return template;
            }
        }

        public static IndexTemplateM IdentificationTemplate
        {
            get
            {
                var template = new IndexTemplateM(Resources.IdentificationStorageSetting, Constants.IdentificationIndexTemplateId)
                {
                    IsOcrEnabled = true,
                    IsBarcodeRecognitionEnabled = true,
                    Hotfolder = @"Default(R)"
                };

                return template;
            }
        }

        public static bool IsDefaultTemplate(Guid configurationId)
        {
            return configurationId == Constants.DefaultIndexTemplateId;
        }

        public static bool IsIdentificationTemplate(Guid configurationId)
        {
            return configurationId == Constants.IdentificationIndexTemplateId;
        }
    }
}
