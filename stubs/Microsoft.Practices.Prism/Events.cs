// Stand-in for Prism 4 Microsoft.Practices.Prism.Events: the event aggregator and CompositePresentationEvent<T>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>The thread a subscriber is called on.</summary>
    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread
    }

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
    /// An event with a payload: Publish calls every subscriber whose filter accepts the payload, on the
    /// thread the subscriber asked for. Subscribers are held strongly until they unsubscribe.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private class Subscription
        {
            public Action<TPayload> Action;
            public Predicate<TPayload> Filter;
            public ThreadOption ThreadOption;
            public SynchronizationContext Context;
            public SubscriptionToken Token;
        }

        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return Subscribe(action, threadOption, false, null);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive, null);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null) throw new ArgumentNullException("action");
            var subscription = new Subscription
            {
                Action = action,
                Filter = filter,
                ThreadOption = threadOption,
                Context = SynchronizationContext.Current,
                Token = new SubscriptionToken()
            };
            lock (subscriptions) subscriptions.Add(subscription);
            return subscription.Token;
        }

        public virtual void Publish(TPayload payload)
        {
            Subscription[] current;
            lock (subscriptions) current = subscriptions.ToArray();
            foreach (var s in current)
            {
                if (s.Filter != null && !s.Filter(payload)) continue;
                var action = s.Action;
                switch (s.ThreadOption)
                {
                    case ThreadOption.BackgroundThread:
                        ThreadPool.QueueUserWorkItem(o => action(payload));
                        break;
                    case ThreadOption.UIThread:
                        if (s.Context != null && s.Context != SynchronizationContext.Current)
                            s.Context.Post(o => action(payload), null);
                        else
                            action(payload);
                        break;
                    default:
                        action(payload);
                        break;
                }
            }
        }

        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (subscriptions)
            {
                var found = subscriptions.FirstOrDefault(s => s.Action == subscriber);
                if (found != null) subscriptions.Remove(found);
            }
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions) subscriptions.RemoveAll(s => s.Token == token);
        }

        public virtual bool Contains(Action<TPayload> subscriber)
        {
            lock (subscriptions) return subscriptions.Any(s => s.Action == subscriber);
        }
    }
}
