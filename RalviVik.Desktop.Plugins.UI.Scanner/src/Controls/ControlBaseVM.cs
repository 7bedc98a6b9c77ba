using System;
using System.Threading;
using System.Windows.Threading;
using RalviVik.Desktop.Plugins.Base;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    /// <summary>
    /// Base for view models that must touch the UI from whichever thread they were built on; the
    /// owning thread is fixed at construction.
    /// </summary>
    public abstract class ControlBaseVM : BaseVM
    {
        private readonly Thread constructorThread;

        private IFrameworkFacade frameworkFacade;
        
        public IFrameworkFacade FrameworkFacade
        {
            get
            {
                return frameworkFacade;
            }

            set
            {
                frameworkFacade = value;
            }
        }

        public ControlBaseVM()
        {
            // Recorded so that later calls from worker threads can be marshalled back to the
            // thread that created this view model.
            constructorThread = Thread.CurrentThread;
        }


        /// <summary>
        /// UI interaction should take place in the thread the UI (ith) was created in. 
        /// Otherwise the application will freeze (deadlock) for no obvious reason.
        /// </summary>
        /// <param name="action">Anonymous delegate or method to perform action</param>
        protected void InvokeFromCorrectThread(Action action)
        {           
            // background threads get started directly anyway
            if (!constructorThread.IsBackground)
            {
                // is this the constructor thread?
                if (constructorThread != Thread.CurrentThread)
                {
                    // Synchronous: the caller blocks until the constructor thread's dispatcher has
                    // run the action.
                    Dispatcher.FromThread(constructorThread).Invoke(action);
                    return;
                }
            }

            // Reached when the constructor thread is a background thread or when the caller
            // already is the constructor thread.
            action();
        }
    }
}
