using System.Runtime.Serialization;

namespace RalviVik.Desktop
{
    /// <summary>
    /// Identifies a target system: the server, the organization on it and the user signed in there.
    /// </summary>
    [DataContract(Namespace = "RalviVik.Desktop")]
    public class TargetSystemId
    {
        [DataMember]
        public string ServerUrl { get; set; }

        [DataMember]
        public string Organization { get; set; }

        [DataMember]
        public string UserName { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as TargetSystemId;
            return other != null && other.ServerUrl == ServerUrl && other.Organization == Organization && other.UserName == UserName;
        }

        public override int GetHashCode()
        {
            return (ServerUrl + "|" + Organization + "|" + UserName).GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}@{1} ({2})", UserName, Organization, ServerUrl);
        }
    }

    /// <summary>
    /// A target system and the addresses of its services.
    /// </summary>
    [DataContract(Namespace = "RalviVik.Desktop")]
    public class TargetSystemInfo
    {
        [DataMember]
        public TargetSystemId TargetSystemId { get; set; }

        [DataMember]
        public ServiceUrl[] ServiceUrls { get; set; }
    }
}
