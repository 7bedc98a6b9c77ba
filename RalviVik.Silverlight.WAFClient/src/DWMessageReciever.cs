/*
 * Listens on a named local messaging channel. Each incoming message is deserialized from DWMessage
 * XML and raised again as untyped DWMessageRecievedEventArgs. Dispose detaches and releases the
 * underlying receiver.
 */
using System;
using System.Windows.Messaging;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageReciever : Disposable
    {
        private LocalMessageReceiver _receiver;
        private Serializer<DWMessage> _serializer;

        public event EventHandler<DWMessageRecievedEventArgs<object>> MessageReceived;

        public DWMessageReciever(string recieverName)
        {
            _serializer = new Serializer<DWMessage>();
            _receiver = new LocalMessageReceiver(recieverName);
            // The handler is hooked before Listen, so no message can arrive while no handler is
            // attached.
            _receiver.MessageReceived += OnMessageReceived;
            _receiver.Listen();
        }

        public string RecieverName { get { return _receiver.ReceiverName; } }

        private void OnMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // When nothing subscribes, the message is not deserialized and is dropped.
            if (MessageReceived != null)
            {
                var dwMsg = _serializer.Deserialize(e.Message);
                var args = new DWMessageRecievedEventArgs<object>(dwMsg, e);
                MessageReceived(this, args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    if (_receiver != null)
                    {
                        _receiver.MessageReceived -= OnMessageReceived;
                        _receiver.Dispose();
                        _receiver = null;
                    }
                    _serializer = null;
                }
            }
            // Called on every path, including repeated Dispose calls, so the base class can record
            // its own state.
            base.Dispose(disposing);
        }
    }
}
