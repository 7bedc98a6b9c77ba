/*
 * Serializable record of a configuration ID with its last-modified and last-accessed times, for
 * the data contract serializer.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
    /// <summary>
    /// The contract namespace is part of the serialized form; stored data reads back only while it
    /// stays the same.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public class RecentHeader
    {
        /// <summary>
        /// The data contract serializer doesn't call this constructor when it reads data back, so
        /// no parameterless constructor is needed for that.
        /// </summary>
        public RecentHeader(Guid id, DateTime lastModified, DateTime lastAccessed)
        {
            ID = id;
            LastModified = lastModified;
            LastAccessed = lastAccessed;
        }

        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public DateTime LastModified { get; set; }
        [DataMember]
        public DateTime LastAccessed { get; set; }
    }
}
