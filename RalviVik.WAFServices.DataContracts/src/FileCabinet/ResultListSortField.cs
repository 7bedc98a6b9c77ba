using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Specifies a field that we need for the sort order of the result list
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ResultListSortField
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultListSortField()
        {
        }

        /// <summary>
        /// Gets, sets the guid of the field that will be used for sorting
        /// </summary>
        [DataMember]
        public Guid FieldGuid { get; set; }

        /// <summary>
        /// Gets, sets the order of this sort field (starting with 0)
        /// </summary>
        [DataMember]
        public uint Order { get; set; }

        /// <summary>
        /// The field initializer gives ascending order by default when an instance is built with
        /// the constructor.
        /// </summary>
        bool m_Accending = true;

        /// <summary>
        /// Gets, sets whether this field should be sorted in an accending order or not
        /// </summary>
        [DataMember]
        public bool Accending
        {
            // DataContractSerializer does not run field initializers, so a payload without this
            // member leaves the field false, which means descending.
            get { return m_Accending; }
            set { m_Accending = value; }
        }
    }
}
