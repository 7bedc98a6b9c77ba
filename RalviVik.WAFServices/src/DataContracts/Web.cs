// Data types the settings service messages carry that no part of the tree holds; written from
// the proxy's messages and their callers, in the style of their siblings in 039 and 042.

using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.Web
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebConnection : DWHeaderSetting<WebConnectionHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebConnectionHeader : SettingsHeader
    {
        [DataMember]
        public System.Collections.Generic.Dictionary<WebConnectionModules, string> ModuleURLs { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebConnectionQuery : SettingsQuery
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebInstance : DWHeaderSetting<WebInstanceHeader>
    {
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebInstanceHeader : SettingsHeader
    {
    }
}
