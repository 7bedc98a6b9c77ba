/*
 * Forwards delegate calls to a WPF Dispatcher supplied at construction.
 */
using System.Windows.Threading;

namespace RalviVik.Isolation
{
    internal class Dispatcher : IDispatcher
    {
        private readonly System.Windows.Threading.Dispatcher dispatcher;

        public Dispatcher(System.Windows.Threading.Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Runs the delegate synchronously on the dispatcher's thread and returns its result. A
        /// missing dispatcher raises an explicit NullReferenceException with a message.
        /// </summary>
        public object Invoke(System.Delegate method, params object[] args)
        {
            if (dispatcher == null)
            {
                throw new System.NullReferenceException("Dispatcher was null.");
            }
            return dispatcher.Invoke(method, args);
        }

        /// <summary>
        /// Queues the delegate and returns the DispatcherOperation as a plain object without
        /// waiting.
        /// </summary>
        public object BeginInvoke(System.Delegate method, params object[] args)
        {
            if (dispatcher == null)
            {
                throw new System.NullReferenceException("Dispatcher was null.");
            }
            return dispatcher.BeginInvoke(method, args);
        }
    }
}
