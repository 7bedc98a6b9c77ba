/*
 * Holds fixed service name strings for desktop code, and a ServiceUrl contract that pairs such a
 * name with a URL. The explicit contract Name and Namespace keep its serialized form stable even
 * if the class is renamed.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Security;

namespace RalviVik.Desktop
{
    public static class ServiceNames
    {
        public static readonly string JobServer = "JobServer";
        public static readonly string SettingsService = "SettingsService";
        public static readonly string WebClient = "Web Client";
        public static readonly string PlatformService="PlatformService";
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "ServiceUrl", Namespace = "RalviVik.Desktop")]
    public class ServiceUrl
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url;
    }
}
