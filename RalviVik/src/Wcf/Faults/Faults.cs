/*
 * Fault detail contracts: two empty marker types for authentication and authorization failures,
 * and Timeout, which carries a millisecond count and a message. For example, new Timeout(500)
 * gives "Timeout reached 500 ms.", while the parameterless constructor leaves both unset.
 */
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace RalviVik.Wcf.Faults
{
    [DataContract]
    public class AuthenticationFailed
    {
    }

    [DataContract]
    public class ClientNotAuthorized
    {
    }

    [DataContract]
    public class Timeout
    {
        public Timeout()
        {
            
        }

        public Timeout(int milliSeconds)
        {
            MilliSeconds = milliSeconds;
            Message = string.Format("Timeout reached {0} ms.", milliSeconds);
        }
        [DataMember]
        public int MilliSeconds;
        private string reason;

        [DataMember]
        public string Message 
        {
            get
            {
                return this.reason;
            }
            set
            {
                this.reason = value;            
            }
        }


    }
}
