/*
 * Received-message event data that keeps the receiver's system args, so a handler can answer a
 * request.
 */
using System.Windows.Messaging;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageRecievedEventArgs<T> : DWMessageEventArgs<T> 
    {
        public DWMessageRecievedEventArgs(DWMessage message, MessageReceivedEventArgs systemArgs)
            : base(message)
        {
            SystemArgs = systemArgs;
        }
        public DWMessageRecievedEventArgs(DWMessageRecievedEventArgs<object> objArgs)
            : this(objArgs.DWMessage, objArgs.SystemArgs)
        {
        }
        public MessageReceivedEventArgs SystemArgs { get; private set; }

        /// <summary>
        /// Fill in response (for method call requests only)
        /// </summary>
        public void SetResponse(DWMessageResponse response)
        {
            // The serialized response goes into SystemArgs.Response, which the local messaging
            // system returns to the sender. A null response leaves Response null.
            ResponseMessage = response;

            string responseStr = null;
            if (ResponseMessage != null)
            {
                responseStr = ResponseSerializer.Serialize(ResponseMessage);
            }
            SystemArgs.Response = responseStr;
        }
    }
}
