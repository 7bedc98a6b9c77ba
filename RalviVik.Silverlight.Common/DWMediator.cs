/*
 * Keeps a list of delegates for each message name and calls them in registration order when that
 * message is notified. Every method locks the dictionary. Notify copies the list inside the lock
 * and invokes the copy outside it, so a callback may register or deregister without altering the
 * loop that is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.Common
{
    /// <summary>Calls the delegates registered for a message name with the arguments of each notification.</summary>
    public class DWMediator
    {
        private readonly Dictionary<string, List<Delegate>> callbacks = new Dictionary<string, List<Delegate>>();

        public void Register(string message, Delegate callback)
        {
            lock (callbacks)
            {
                List<Delegate> list;
                if (!callbacks.TryGetValue(message, out list))
                {
                    list = new List<Delegate>();
                    callbacks.Add(message, list);
                }
                // The same delegate may be added twice, and it is then called twice per
                // notification.
                list.Add(callback);
            }
        }

        public void DeRegister(string message, Delegate callback)
        {
            lock (callbacks)
            {
                List<Delegate> list;
                if (callbacks.TryGetValue(message, out list))
                {
                    // Removes one matching entry. An emptied list is dropped, so HasMessages
                    // reports only names with at least one callback.
                    list.Remove(callback);
                    if (list.Count == 0)
                    {
                        callbacks.Remove(message);
                    }
                }
            }
        }

        public bool HasMessages(string message)
        {
            lock (callbacks)
            {
                return callbacks.ContainsKey(message);
            }
        }

        public void Notify(string message, object args)
        {
            Delegate[] targets;
            lock (callbacks)
            {
                List<Delegate> list;
                if (!callbacks.TryGetValue(message, out list))
                {
                    return;
                }
                targets = list.ToArray();
            }
            foreach (var target in targets)
            {
                // Each callback receives args as its argument list and runs on the notifying
                // thread. An exception from one callback stops the callbacks after it.
                target.DynamicInvoke(args);
            }
        }
    }
}
