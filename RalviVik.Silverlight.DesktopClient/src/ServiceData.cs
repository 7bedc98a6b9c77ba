/*
 * Base class for a request sent to desktop services. A subclass implements Execute to start the
 * work, sets LastError or its own result, and then calls NotifyCompleted. The Completed event
 * carries the request's Id, which the caller assigns, so one handler can tell requests apart.
 * Subscribing uses a lock-free compare-and-swap loop, and the event goes out through the UI
 * dispatcher only when IsCompleted is true and a handler is subscribed.
 */
using System;
using System.Windows;
using RalviVik.Desktop;

namespace RalviVik.Silverlight.DesktopClient
{
    public abstract class ServiceData : IServiceData
    {
        private EventHandler<GuidEventArgs> m_completed;
        private Guid m_id;
        private DesktopError m_lastError;
        private string m_messages;

        public abstract void Execute(IServicesManager servicesManager);

        public abstract bool IsCompleted { get; }

        public Guid Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public event EventHandler<GuidEventArgs> Completed
        {
            add {
                // Retry loop: combine the handler with the snapshot and publish the result only if
                // no other thread changed m_completed in the meantime; otherwise take the new
                // value and try again.
                EventHandler<GuidEventArgs> current = m_completed;
                EventHandler<GuidEventArgs> initialValue;
                do {
                    initialValue = current;
                    EventHandler<GuidEventArgs> combined = (EventHandler<GuidEventArgs>) Delegate.Combine(initialValue, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref m_completed, combined, initialValue);
                } while (current != initialValue);
            }
            remove {
                EventHandler<GuidEventArgs> current = m_completed;
                EventHandler<GuidEventArgs> initialValue;
                do {
                    initialValue = current;
                    // This is the same compare-and-swap loop as in add, but it removes the
                    // handler; removing a handler that was never subscribed leaves the list
                    // unchanged.
                    EventHandler<GuidEventArgs> remaining = (EventHandler<GuidEventArgs>) Delegate.Remove(initialValue, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref m_completed, remaining, initialValue);
                } while (current != initialValue);
            }
        }

        public DesktopError LastError
        {
            get { return m_lastError; }
            internal set { m_lastError = value; }
        }

        public string Messages
        {
            get { return m_messages; }
            protected set { m_messages = value; }
        }

        public bool HasError
        {
            // Becomes true once any error is recorded, and nothing in this class clears LastError.
            get { return LastError != null; }
        }

        protected virtual void NotifyCompleted()
        {
            // Copying the delegate to a local means a concurrent unsubscribe cannot null it
            // between the check and the call.
            EventHandler<GuidEventArgs> handler = m_completed;
            if (!IsCompleted || handler == null)
                return;

            // Ensure that the completed notification is raised on the UI thread.
            Deployment.Current.Dispatcher.BeginInvoke(new Action(() => handler(this, new GuidEventArgs(Id))));
        }
    }
}
