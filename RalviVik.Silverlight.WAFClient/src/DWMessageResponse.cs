/*
 * Data contract a message receiver returns to the sender: a cancel flag plus a text message. The
 * event args serialize it into the system response string.
 */
using System.Runtime.Serialization;

namespace RalviVik.Silverlight.WAFClient
{
    [DataContract]
    public class DWMessageResponse
    {
        public DWMessageResponse()
        {
        }
        public DWMessageResponse(bool cancel, string msg)
        {
            Cancel = cancel;
            Message = msg;
        }

        [DataMember]
        public bool Cancel { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
