using System.Windows.Messaging;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageSendCompletedEventArgs<T> : DWMessageEventArgs<T>
    {
        public DWMessageSendCompletedEventArgs(DWMessage message, SendCompletedEventArgs systemArgs)
            : base(message)
        {
            SystemArgs = systemArgs;
        }
        public DWMessageSendCompletedEventArgs(DWMessageSendCompletedEventArgs<object> objArgs)
            : this(objArgs.DWMessage, objArgs.SystemArgs)
        {
        }
        public SendCompletedEventArgs SystemArgs { get; private set; }

        /// <summary>
        /// Return the response from the method call (if Sending was successfull and request was to call a method)
        /// </summary>
        public DWMessageResponse GetResponse()
        {
            // Parsed once and cached; null when the send failed or no reply came back.
            if (SystemArgs.Error == null && ResponseMessage == null && !string.IsNullOrEmpty(SystemArgs.Response))
            {
                ResponseMessage = ResponseSerializer.Deserialize(SystemArgs.Response);
            }
            return ResponseMessage;
        }
    }
}
