using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Describes additional options of a DW result list
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class RLOptions
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RLOptions()
        {
        }

        /// <summary>
        /// Indicates whether the first document in the result list should be displayed immediately
        /// (Only in portait or landscape mode)
        /// </summary>
        [DataMember]
        public bool DisplayFirstDocument { get; set; }

        /// <summary>
        /// Gets, sets whether the user is allowed do change the sorting of the result list
        /// </summary>
        [DataMember]
        public bool AllowChangingSortOrder { get; set; }
    }
}
