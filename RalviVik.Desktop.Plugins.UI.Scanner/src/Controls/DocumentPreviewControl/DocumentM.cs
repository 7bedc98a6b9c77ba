/*
 * Holds the metadata kept alongside a scanned document's bitmaps, stored through data contract
 * serialization: its own ID, its page IDs, the scan configuration used, its ordinal, its target
 * system and a progress flag. A new instance gets a fresh ID and an empty page list, and it counts
 * as secure only while a certificate is attached.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    /// <summary>
    /// Contains additional information of the document beside the bitmaps.
    /// Each instance can be stored to a file.
    /// Therefore all members must be serializable.
    /// </summary>
    [DataContract]
    public class DocumentM
    {
        [DataMember]
        public Guid ID {get; private set;}

        [DataMember]
        public List<Guid> PageIDs {get; private set;}

        [DataMember]
        public Guid UsedConfigurationId { get; set; }

        [DataMember]
        public string UsedConfigurationName { get; set; }

        [DataMember(IsRequired=false)]
        public bool IsSeparationConfigured {get; set;}

        [DataMember]
        public int Ordinal { get; set; }

        [DataMember]
        public TargetSystemId TargetSystemId { get; set; }

        [DataMember(IsRequired=false)]
        public bool IsInProgress { get; set; }

        /// <summary>
        /// Certificate has no DataMember, so a deserialized instance reports false here until a
        /// certificate is set again.
        /// </summary>
        public bool IsSecureDocument { get { return Certificate != null; } }

        public X509Certificate2 Certificate { get; set; }

        public DocumentM()
        {
            // DataContractSerializer does not run this constructor, so only new documents get a
            // fresh ID; deserialized ones keep their stored ID.
            ID = Guid.NewGuid();
            PageIDs = new List<Guid>();
            UsedConfigurationId = Guid.Empty;
            IsSeparationConfigured = false;
        }

        public override string ToString()
        {
            return string.Format("Document with ID '{0}' has {1} pages and was scanned using the ConfigurationId '{2}' and ConfigurationName '{3}'. The TargetSystemId is {4}",
                                 ID, PageIDs.Count, UsedConfigurationId, UsedConfigurationName, TargetSystemId);
        }
    }
}
