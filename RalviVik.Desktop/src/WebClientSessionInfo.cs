/*
 * Serializable pair of a session id and a Windows user SID, returned by the dialog service's
 * lookup by window title. Setters are private, so code sets values only through the constructor.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop
{
    [DataContract]
    public class WebClientSessionInfo
    {
        [DataMember]
        public int SessionId { get; private set; }

        [DataMember]
        public string WindowsUserSid { get; private set; }

        public WebClientSessionInfo(int sessionId, string windowsUserSid)
        {
            SessionId = sessionId;
            WindowsUserSid = windowsUserSid;
        }
    }
}
