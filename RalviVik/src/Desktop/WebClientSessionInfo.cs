/*
 * Pairs a session id with a Windows user SID as a data contract. Both properties are set once by
 * the constructor and are read-only to other code, while the serializer can still fill the private
 * setters.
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
