// Stand-in for Silverlight's System.Windows.Deployment: Deployment.Current.Dispatcher, the dispatcher of the UI thread.
using System;
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>The running application's deployment; its Dispatcher runs work on the UI thread.</summary>
    public class Deployment
    {
        private static readonly Deployment current = new Deployment();
        private Dispatcher dispatcher;

        public static Deployment Current { get { return current; } }

        /// <summary>The application's dispatcher, or else the dispatcher of the thread that first asks.</summary>
        public Dispatcher Dispatcher
        {
            get
            {
                if (dispatcher == null)
                {
                    try { dispatcher = ApplicationDispatcher(); }
                    catch (Exception) { }
                    if (dispatcher == null) dispatcher = Dispatcher.CurrentDispatcher;
                }
                return dispatcher;
            }
        }

        private static Dispatcher ApplicationDispatcher()
        {
            return Application.Current == null ? null : Application.Current.Dispatcher;
        }
    }
}
