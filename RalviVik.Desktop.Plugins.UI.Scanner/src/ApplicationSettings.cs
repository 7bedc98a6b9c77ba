using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    /// <summary>
    /// The scanner's settings file: scan profiles, last used profile and storage setting, auto upload (and, in the
    /// older layout, the documents).
    /// </summary>
    [DataContract]
    public class ApplicationSettings
    {
        public ApplicationSettings()
        {
            ScanTemplates = new List<ScanTemplateM>();
            Documents = new List<DocumentM>();
        }

        [DataMember(IsRequired = false)]
        public string Version { get; set; }

        [DataMember]
        public List<ScanTemplateM> ScanTemplates { get; set; }

        [DataMember(IsRequired = false)]
        public IEnumerable<DocumentM> Documents { get; set; }

        [DataMember]
        public bool AutoUploadEnabled { get; set; }

        [DataMember]
        public Guid LastUsedIndexTemplateID { get; set; }

        [DataMember]
        public Guid LastUsedScanTemplateID { get; set; }
    }
}
