/*
 * Data contracts that describe a certificate for the signature plugin: subject and issuer names,
 * validity window, raw Binary bytes and whether a private key is present. DistinguishedName holds
 * four name parts and renders the non-empty ones in CN, O, OU, C order as one comma-joined string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.Signature
{
    [DataContract]
    public class CertificateInfo
    {
        [DataMember]
        public DistinguishedName SubjectName { get; set; }

        [DataMember]
        public DistinguishedName IssuerName { get; set; }

        [DataMember]
        public System.DateTime NotBefore { get; set; }

        [DataMember]
        public System.DateTime NotAfter { get; set; }

        [DataMember]
        public byte[] Binary { get; set; }

        [DataMember]
        public bool HasPrivateKey { get; set; }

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

        public override string ToString()
        {
            List<string> lst = new List<string>();
            if (!string.IsNullOrEmpty(CN))
                lst.Add(string.Format("CN={0},", CN));
            if (!string.IsNullOrEmpty(O))
                lst.Add(string.Format("O={0},", O));
            if (!string.IsNullOrEmpty(OU))
                lst.Add(string.Format("OU={0},", OU));
            if (!string.IsNullOrEmpty(C))
                lst.Add(string.Format("C={0},", C));
            string s = string.Concat(lst.ToArray());
            // Each part was added with a trailing comma, so the last character is cut off: CN=a
            // and C=b join to CN=a,C=b, and come out as CN=a,C=b. With all four parts empty or
            // null, the result is an empty string.
            return (s.Length > 0 ? s.Substring(0, s.Length - 1) : string.Empty);
        }
    }
}
