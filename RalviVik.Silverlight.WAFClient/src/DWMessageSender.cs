/*
 * Sends payloads over a named local messaging channel. Each payload is wrapped in a DWMessage
 * stamped with SenderName, serialized to XML and sent asynchronously. On completion the sent XML
 * is deserialized back and raised as MessageSendCompleted, where GetResponse can read the
 * receiver's reply.
 */
using System;
using System.Windows.Messaging;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageSender
    {
        private LocalMessageSender _sender;
        private Serializer<DWMessage> _serializer;
        public string SenderName { get; private set; }

        public DWMessageSender(string recieverName, string senderName)
        {
            _serializer = new Serializer<DWMessage>();
            _sender = new LocalMessageSender(recieverName);
            SenderName = senderName;
            _sender.SendCompleted += OnSendCompleted;
        }

        public event EventHandler<DWMessageSendCompletedEventArgs<object>> MessageSendCompleted;

        /// <summary>
        /// The parameter named _sender hides the field, so the raised event passes along whatever
        /// sender LocalMessageSender supplied rather than this instance.
        /// </summary>
        private void OnSendCompleted(object _sender, SendCompletedEventArgs e)
        {
            if (MessageSendCompleted != null)
            {
                // e.Message is the string this instance sent, so the args carry the original
                // message alongside the delivery result.
                var dwMsg = _serializer.Deserialize(e.Message);
                var args = new DWMessageSendCompletedEventArgs<object>(dwMsg, e);
                MessageSendCompleted(_sender, args);
            }
        }

        public string RecieverName
        {
            get { return _sender.ReceiverName; }
        }

        public void SendAsync(object data)
        {
            SendAsync(data, null);
        }
        /// <summary>
        /// userState is not inspected; it is passed straight through to the send call.
        /// </summary>
        public void SendAsync(object data, object userState)
        {
            var dwMsg = new DWMessage(data, SenderName);
            SendNativeAsync(dwMsg, userState);
        }

        public void SendNativeAsync(DWMessage dwMsg)
        {
            SendNativeAsync(dwMsg, null);
        }
        public void SendNativeAsync(DWMessage dwMsg, object userState)
        {
            _sender.SendAsync(_serializer.Serialize(dwMsg), userState);
        }

    }
}
