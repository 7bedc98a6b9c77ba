/*
 * Serializable base that holds a session id string. Its only constructor requires that id.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices
{
    [DataContract(Namespace = "http://dev.ralvivik.com/wafservice")]
    public class SessionBase
    {
        public SessionBase(string session)
        {
            SessionID = session;
        }

        [DataMember]
        public string SessionID
        {
            get;
            set;
        }
    }
}
