/*
 * Serializable container that holds a list of scanned documents together with a format version
 * string.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;

    [DataContract]
    public class ScannedDocuments
    {
        [DataMember(IsRequired = false)]
        public string Version { get; set; }

        [DataMember]
        public IEnumerable<DocumentM> Documents { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors. A deserialized payload that lacks
        /// Version therefore gets null, not VersionGecko.
        /// </summary>
        public ScannedDocuments()
        {
            Documents = new List<DocumentM>();
            Version = VersionStrings.VersionGecko;
        }
    }
}
