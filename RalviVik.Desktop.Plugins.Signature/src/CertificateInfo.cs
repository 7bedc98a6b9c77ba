using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.Signature
{
    /// <summary>
    /// A class that holds Info about certificate
    /// </summary>
    [DataContract]
    public class CertificateInfo
    {
        /// <summary>
        /// Gets or sets the name of the subject.
        /// </summary>
        /// <value>
        /// The name of the subject.
        /// </value>
        [DataMember]
        public DistinguishedName SubjectName { get; set; }
        /// <summary>
        /// Gets or sets the name of the issuer.
        /// </summary>
        /// <value>
        /// The name of the issuer.
        /// </value>
        [DataMember]
        public DistinguishedName IssuerName { get; set; }
        /// <summary>
        /// Gets or sets the not before.
        /// </summary>
        /// <value>
        /// The not before.
        /// </value>
        [DataMember]
        public DateTime NotBefore { get; set; }
        /// <summary>
        /// Gets or sets the not after.
        /// </summary>
        /// <value>
        /// The not after.
        /// </value>
        [DataMember]
        public DateTime NotAfter { get; set; }
        /// <summary>
        /// Gets or sets the binary.
        /// </summary>
        /// <value>
        /// The binary.
        /// </value>
        [DataMember]
        public byte[] Binary { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance has private key.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has private key; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool HasPrivateKey { get; set; }
        /// <summary>
        /// Creates the certificate information from X509 certificate certificate.
        /// </summary>
        /// <param name="certificate">The certificate.</param>
        /// <returns>populated CertificateInfo instance</returns>
        public static CertificateInfo FromX509Certificate2(X509Certificate2 certificate)
        {
            // A null certificate maps to null so callers can pass through an empty selection.
            if (certificate == null)
            {
                return null;
            }
            // Binary holds the DER bytes, the form ShowCertificate and the sign methods take.
            return new CertificateInfo()
            {
                Binary = certificate.GetRawCertData(),
                NotAfter = certificate.NotAfter,
                NotBefore = certificate.NotBefore,
                HasPrivateKey = certificate.HasPrivateKey,
                SubjectName = DistinguishedName.FromX500DistinguishedName(certificate.SubjectName),
                IssuerName = DistinguishedName.FromX500DistinguishedName(certificate.IssuerName)
            };
        }
    }
    [DataContract]
    public class DistinguishedName
    {
        [DataMember]
        public string CN { get; set; }
        [DataMember]
        public string O { get; set; }
        [DataMember]
        public string OU { get; set; }
        [DataMember]
        public string C { get; set; }

        /// <summary>
        /// Parts always come out in the order CN, O, OU, C, whatever the order in the source
        /// certificate.
        /// </summary>
        public override string ToString()
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            if (!string.IsNullOrEmpty(this.CN))
            {

                list.Add(string.Format("CN={0},", this.CN));
            }
            if (!string.IsNullOrEmpty(this.O))
            {

                list.Add(string.Format("O={0},", this.O));
            }
            if (!string.IsNullOrEmpty(this.OU))
            {

                list.Add(string.Format("OU={0},", this.OU));
            }
            if (!string.IsNullOrEmpty(this.C))
            {

                list.Add(string.Format("C={0},", this.C));

            }
            string s = string.Concat(list.ToArray());
            if (s.Length > 0)
            {
                // Each part ends with a comma, so the last one is cut off, e.g. CN "X" and C "RO"
                // give "CN=X,C=RO".
                return s.Substring(0, s.Length - 1);
            }
            // All four fields null or empty yield an empty string, never null.
            return string.Empty;
        }

        internal static DistinguishedName FromX500DistinguishedName(X500DistinguishedName name)
        {
            if (name == null)
            {
                return null;
            }
            var dict = new System.Collections.Generic.Dictionary<string, string>();
            // X500DistinguishedName.Name joins parts with commas, so a value that itself contains
            // an escaped or quoted comma gets cut here into pieces.
            string[] parts = name.Name.Split(',');
            foreach (var item in parts)
            {
                string trimmed = item.Trim();
                var pair = trimmed.Split('=');
                // Pieces that are not exactly one key and one value, such as a fragment of a split
                // value or a value holding '=', are dropped.
                if (pair.Length == 2)
                {
                    if (!dict.ContainsKey(pair[0]))
                    {
                        dict.Add(pair[0], pair[1]);
                    }
                    else
                    {
                        // A repeated attribute, such as two OU entries, is merged in order of
                        // appearance, e.g. "OU=A, OU=B" gives OU "A, B".
                        dict[pair[0]] = dict[pair[0]] + ", " + pair[1];
                    }
                }
            }
            {
                DistinguishedName result = new DistinguishedName();
                // Only CN, O, OU and C are kept; keys must match exactly and are case sensitive,
                // so every other attribute is discarded.
                if (dict.ContainsKey("CN"))
                {
                    result.CN = dict["CN"];
                }
                if (dict.ContainsKey("O"))
                {
                    result.O = dict["O"];
                }
                if (dict.ContainsKey("OU"))
                {
                    result.OU = dict["OU"];
                }
                if (dict.ContainsKey("C"))
                {
                    result.C = dict["C"];
                }
                return result;
            }
        }
    }
}
