/*
 * Data contract carrying a desktop's id, user name, server address and token, with each property
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Security
{
    [DataContract]
    public class Credentials
    {
        [DataMember]
        public string DesktopId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public Uri ServerUri { get; set; }

        [DataMember]
        public string DesktopToken { get; set; }
    }
}
