/*
 * Routes typed message events to subscribers by payload type. There are two dictionaries, one for
 * received events and one for send-completed events. Each is keyed by the payload type's
 * assembly-qualified name and holds the closed event-args type, while the delegate itself is
 * registered with _mediator under that args type's name. Publish takes an untyped event, finds the
 * args type from the message's AssemblyQualifiedName, rebuilds typed args by reflection and hands
 * them to _mediator. Each dictionary is locked around its own updates and the matching _mediator
 * calls.
 */
using System;
using System.Collections.Generic;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageEventAgregator : Disposable
    {
        private readonly DWMediator _mediator = new DWMediator();

        /// <summary>
        /// Keeps track of original delegate parameter type used during subscription. 
        /// Used to maintain knowledge of affected receive/sent DelegateType when unsubscribing
        /// </summary>
        private readonly Dictionary<string, Type> _subscriptionsToRecievedMessages = new Dictionary<string, Type>();

        /// <summary>
        /// Keeps track of original delegate parameter type used during subscription. 
        /// Used to maintain knowledge of affected receive/sent DelegateType when unsubscribing
        /// </summary>
        private readonly Dictionary<string, Type> _subscriptionsToSendCompletedMessages = new Dictionary<string, Type>();

        public delegate void Recieved<T>(DWMessageRecievedEventArgs<T> args);
        public delegate void Sent<T>(DWMessageSendCompletedEventArgs<T> args);

        public DWMessageEventAgregator()
        {
        }

        public void Subscribe<T>(Recieved<T> @delegate)
        {
            // Example: Subscribe<LoginTokenArgs>(h) stores the key LoginTokenArgs' qualified name
            // with the value typeof(DWMessageRecievedEventArgs<LoginTokenArgs>), and registers h
            // under that args type's name.
            InternalSubscribe<T>(_subscriptionsToRecievedMessages, typeof(DWMessageRecievedEventArgs<T>), @delegate);
        }

        public void Subscribe<T>(Sent<T> @delegate)
        {
            InternalSubscribe<T>(_subscriptionsToSendCompletedMessages, typeof(DWMessageSendCompletedEventArgs<T>), @delegate);
        }

        private void InternalSubscribe<T>(Dictionary<string, Type> subscriptions, Type delegateParameterType, Delegate @delegate)
        {
            var key = typeof(T).AssemblyQualifiedName;

            lock (subscriptions)
            {
                // Several handlers for the same T share one entry. Only the first handler adds it,
                // but every call registers its own delegate.
                if (!subscriptions.ContainsKey(key))
                {
                    subscriptions.Add(key, delegateParameterType);
                }
                _mediator.Register(delegateParameterType.AssemblyQualifiedName, @delegate);
            }
        }

        public void UnSubscribe<T>(Recieved<T> @delegate)
        {
            InternalUnSubscribe<T>(_subscriptionsToRecievedMessages, @delegate);
        }

        public void UnSubscribe<T>(Sent<T> @delegate)
        {
            InternalUnSubscribe<T>(_subscriptionsToSendCompletedMessages, @delegate);
        }

        private void InternalUnSubscribe<T>(Dictionary<string, Type> subscriptions, Delegate @delegate)
        {
            var key = typeof(T).AssemblyQualifiedName;
            string delegateType;

            lock (subscriptions)
            {
                if (subscriptions.ContainsKey(key))
                {
                    delegateType = subscriptions[key].AssemblyQualifiedName;
                    _mediator.DeRegister(delegateType, @delegate);

                    // The entry is dropped only once _mediator reports nothing left for that args
                    // type, so other handlers of the same T keep receiving messages.
                    if (!_mediator.HasMessages(delegateType))
                    {
                        subscriptions.Remove(key);
                    }
                }
            }
        }

        public void Publish(DWMessageRecievedEventArgs<object> e)
        {
            InternalPublish(_subscriptionsToRecievedMessages, e);
        }

        public void Publish(DWMessageSendCompletedEventArgs<object> e)
        {
            InternalPublish(_subscriptionsToSendCompletedMessages, e);
        }

        private void InternalPublish(Dictionary<string, Type> subscriptions, DWMessageEventArgs<object> e)
        {
            lock (subscriptions)
            {
                // A message whose payload type has no subscription is ignored.
                if (!subscriptions.ContainsKey(e.DWMessage.AssemblyQualifiedName))
                    return;
                var delegateType = subscriptions[e.DWMessage.AssemblyQualifiedName];
                if (delegateType != null)
                {
                    // Relies on the args type having a constructor that takes the untyped args;
                    // both event-args subclasses define one. The typed copy therefore shares the
                    // same DWMessage and system args, and its type name equals the name used at
                    // registration.
                    var agrsInstance = Activator.CreateInstance(delegateType, new object[] { e });//broadcast type of current instance
                    _mediator.Notify(agrsInstance.GetType().AssemblyQualifiedName, agrsInstance);
                }
            }
        }

        /// <summary>
        /// Check whether there are subscribers registered for the DWMessage passed in
        /// </summary>
        public bool HasSubscriptions(DWMessageRecievedEventArgs<object> e)
        {
            // Besides answering, this drops a stale entry whose delegates have all been
            // deregistered.
            var key = e.DWMessage.AssemblyQualifiedName;
            bool hasMessages;

            lock (_subscriptionsToRecievedMessages)
            {
                if (_subscriptionsToRecievedMessages.ContainsKey(key))
                {
                    var delegateTypeName = _subscriptionsToRecievedMessages[key].AssemblyQualifiedName;
                    hasMessages = _mediator.HasMessages(delegateTypeName);
                    if (!hasMessages)
                    {
                        _subscriptionsToRecievedMessages.Remove(key);
                    }
                }
                else
                {
                    hasMessages = false;
                }
            }

            return hasMessages;
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
            }
        }
    }
}
