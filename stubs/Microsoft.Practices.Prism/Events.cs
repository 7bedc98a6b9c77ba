// Stand-in for Prism 4 Microsoft.Practices.Prism.Events: the event aggregator and CompositePresentationEvent<T>.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>Identifies one subscription.</summary>
    public class SubscriptionToken
    {
    }

    /// <summary>Base of the events the aggregator holds.</summary>
    public abstract class EventBase
    {
    }

    /// <summary>Hands out one event object per event type.</summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase existing;
                if (!events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>
    /// An event with a payload: Publish calls every subscriber on the publisher's thread. Subscribers are
    /// held strongly until they unsubscribe.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> subscriptions = new List<Action<TPayload>>();

        public virtual SubscriptionToken Subscribe(Action<TPayload> action)
        {
            if (action == null) throw new ArgumentNullException("action");
            lock (subscriptions) subscriptions.Add(action);
            return new SubscriptionToken();
        }

        public virtual void Publish(TPayload payload)
        {
            Action<TPayload>[] current;
            lock (subscriptions) current = subscriptions.ToArray();
            foreach (var action in current)
            {
                action(payload);
            }
        }

        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (subscriptions) subscriptions.Remove(subscriber);
        }
    }
}
