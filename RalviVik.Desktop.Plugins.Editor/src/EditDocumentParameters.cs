using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalviVik.Desktop.Plugins.Editor
{
    /// <summary>
    /// Parameter class used to pass parmeters from the RalviVik desktop to the RalviVik Desktop Editor Plugin.
    /// </summary>
    [DataContract]
    public class EditDocumentParameters
    {
        /// <summary>
        /// The URL to the RalviVik Server.
        /// </summary>
        [DataMember]
        public string PlatformUrl { get; set; }

        /// <summary>
        /// The URL to the RalviVik document that is supposed to be edited.
        /// </summary>
        [DataMember]
        public string DocUrl { get; set; }

        /// <summary>
        /// The ID of the user who initiated the editing.
        /// </summary>
        [DataMember]
        public string UserID { get; set; }

        /// <summary>
        /// ID of the cabinet which content shall be edited.
        /// </summary>
        [DataMember]
        public string CabinetID { get; set; }

        /// <summary>
        /// ID of the document that shall be edited.
        /// </summary>
        [DataMember]
        public string DocID { get; set; }

        /// <summary>
        /// Defines the name of the sections in an Format Specific Section Filter.
        /// </summary>
        [DataMember]
        public string Section { get; set; }

        /// <summary>
        /// If true, the back end system can add a file to a section and the RalviVik server increments the version.
        /// </summary>
        [DataMember]
        public bool HasAutomaticVersionManagement { get; set; }
    }
}
