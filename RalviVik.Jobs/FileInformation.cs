using System;
using System.Runtime.Serialization;

namespace RalviVik.Jobs
{
    /// <summary>
    /// The names and times of a job's document file as it was imported.
    /// </summary>
    [DataContract(Namespace = "http://schemas.ralvivik.com/Jobs")]
    public class FileInformation
    {
        /// <summary>
        /// The contract namespace and the member names are part of the serialized form; changing
        /// either stops stored jobs from being read.
        /// </summary>
        [DataMember]
        public DateTime CreationTime { get; set; }

        [DataMember]
        public DateTime ModificationTime { get; set; }

        [DataMember]
        public string DirectoryName { get; set; }

        [DataMember]
        public string ParentDirectoryName { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NameWithExtension { get; set; }
    }
}
