// Stand-in for Silverlight's local messaging (System.Windows.Messaging): a sender delivers a text message to the
// receiver listening under the same name in this process, and reports the receiver's response.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.Windows.Messaging
{
    /// <summary>Receives messages sent to its name once it listens.</summary>
    public sealed class LocalMessageReceiver : IDisposable
    {
        /// <summary>
        /// Delivers messages only between objects of this process, through a static table from
        /// receiver name to the listening receiver, whereas Silverlight's local messaging reaches
        /// receivers in other applications on the same computer. SendAsync looks the name up on a
        /// thread-pool thread, runs the receiver's handlers through the context captured by Listen,
        /// and posts SendCompleted to the sender's context with the handler's Response or the
        /// error.
        /// </summary>
        private static readonly Dictionary<string, LocalMessageReceiver> listening = new Dictionary<string, LocalMessageReceiver>();
        private SynchronizationContext context;

        /// <summary>
        /// Names here have no scope and no list of allowed sender domains: any sender of this
        /// process reaches a receiver by its bare name.
        /// </summary>
        public LocalMessageReceiver(string receiverName)
        {
            if (receiverName == null) throw new ArgumentNullException("receiverName");
            ReceiverName = receiverName;
        }

        public string ReceiverName { get; private set; }

        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public void Listen()
        {
            lock (listening)
            {
                LocalMessageReceiver other;
                if (listening.TryGetValue(ReceiverName, out other) && other != this)
                    throw new ListenFailedException("A receiver already listens under the name " + ReceiverName);
                listening[ReceiverName] = this;
            }
            context = SynchronizationContext.Current;
        }

        public void Dispose()
        {
            lock (listening)
            {
                LocalMessageReceiver other;
                if (listening.TryGetValue(ReceiverName, out other) && other == this) listening.Remove(ReceiverName);
            }
        }

        internal static LocalMessageReceiver Find(string name)
        {
            lock (listening)
            {
                LocalMessageReceiver receiver;
                return listening.TryGetValue(name, out receiver) ? receiver : null;
            }
        }

        /// <summary>Raises MessageReceived on the receiver's thread and returns the response set by the handler.</summary>
        internal string Deliver(string message)
        {
            var args = new MessageReceivedEventArgs(message, ReceiverName);
            SendOrPostCallback raise = o =>
            {
                var handler = MessageReceived;
                if (handler != null) handler(this, args);
            };
            if (context != null && context != SynchronizationContext.Current) context.Send(raise, null);
            else raise(null);
            return args.Response;
        }
    }

    /// <summary>Sends messages to the receiver of a name.</summary>
    public sealed class LocalMessageSender
    {
        public LocalMessageSender(string receiverName)
        {
            if (receiverName == null) throw new ArgumentNullException("receiverName");
            ReceiverName = receiverName;
        }

        public string ReceiverName { get; private set; }

        public event EventHandler<SendCompletedEventArgs> SendCompleted;

        public void SendAsync(string message)
        {
            SendAsync(message, null);
        }

        /// <summary>Delivers the message on a worker thread; SendCompleted follows on the sender's thread.</summary>
        public void SendAsync(string message, object userState)
        {
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(o =>
            {
                string response = null;
                Exception error = null;
                try
                {
                    var receiver = LocalMessageReceiver.Find(ReceiverName);
                    if (receiver == null) throw new SendFailedException("No receiver listens under the name " + ReceiverName);
                    response = receiver.Deliver(message);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                var args = new SendCompletedEventArgs(error, false, userState, message, ReceiverName, response);
                SendOrPostCallback raise = s =>
                {
                    var handler = SendCompleted;
                    if (handler != null) handler(this, args);
                };
                if (context != null) context.Post(raise, null);
                else raise(null);
            });
        }
    }

    public sealed class MessageReceivedEventArgs : EventArgs
    {
        internal MessageReceivedEventArgs(string message, string receiverName)
        {
            Message = message;
            ReceiverName = receiverName;
        }

        public string Message { get; private set; }

        public string ReceiverName { get; private set; }

        /// <summary>The answer handed back to the sender.</summary>
        public string Response { get; set; }
    }

    public sealed class SendCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SendCompletedEventArgs(Exception error, bool cancelled, object userState, string message, string receiverName, string response)
            : base(error, cancelled, userState)
        {
            Message = message;
            ReceiverName = receiverName;
            Response = response;
        }

        public string Message { get; private set; }

        public string ReceiverName { get; private set; }

        public string Response { get; private set; }
    }

    public class SendFailedException : Exception
    {
        public SendFailedException(string message) : base(message) { }
    }

    public class ListenFailedException : Exception
    {
        public ListenFailedException(string message) : base(message) { }
    }
}
