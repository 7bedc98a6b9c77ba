using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace RalviVik.Desktop
{
    /// <summary>
    /// The settings pages of the web client a desktop plug-in can open.
    /// </summary>
    [DataContract(Namespace = "RalviVik.Desktop")]
    public enum SettingsPlugin
    {
        [EnumMember]
        Configure
    }

    /// <summary>
    /// The desktop's configuration service, reached by the desktop's own processes.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop")]
    public interface IConfigService
    {
        /// <summary>
        /// The web client address of a settings page for a Windows user and one of the user's target systems.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetWebClientSettingsUrl?securityId={securityId}&settingsPlugin={settingsPlugin}")]
        string GetWebClientSettingsUrl(string securityId, TargetSystemId targetSystemId, SettingsPlugin settingsPlugin);
    }
}
