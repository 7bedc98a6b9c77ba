/*
 * Wraps a Prism DelegateCommand so a view can bind to ClickCommand while code subscribes to a
 * plain Click event. Each execution stores the command parameter and raises Click with the
 * keyboard modifiers held at that moment. A debounced instance uses a lock-guarded flag and
 * timestamp to drop executions that overlap a running one or come within 500 ms of the last one.
 * CanClick feeds the command's can-execute check and, when it changes, queues
 * RaiseCanExecuteChanged on the dispatcher captured at construction.
 */
using Microsoft.Practices.Prism.Commands;
using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Commands
{
    public class KeyboardModifierEventArgs : EventArgs
    {
        public ModifierKeys Modifier { get; private set; }

        public KeyboardModifierEventArgs(ModifierKeys key)
        {
            Modifier = key;
        }
    }

    public class ButtonCommand
    {
        Dispatcher dispatcher;

        public event EventHandler Click;

        private bool canClick = true;
        private bool isExecuting;
        private readonly object lockObject = new object();

        public ButtonCommand(bool isDebounced = false)
        {
            // The dispatcher of the constructing thread is the one that later receives
            // CanExecuteChanged notifications, so construct this on the UI thread.
            dispatcher = Dispatcher.CurrentDispatcher;
            lastEvent = DateTime.MinValue;

            ClickCommand = new DelegateCommand<object>(delegate (object o)
            {
                // The lock covers only the checks and the flag, not the Click call, so handlers
                // run outside it and isExecuting is what keeps a second execution out while one is
                // running.
                lock(lockObject)
                {
                    if (isDebounced)
                    {
                        if (isExecuting) return;
                        // lastEvent starts at DateTime.MinValue, so the first click always passes.
                        // A click 300 ms after the previous one finished is dropped, and one at
                        // 600 ms runs.
                        if (DateTime.Now - lastEvent < TimeSpan.FromMilliseconds(500)) return;
                        isExecuting = true;
                    }
                }

                try
                {
                    if (Click != null)
                    {
                        // Set before Click fires so handlers can read the parameter of the current
                        // execution.
                        CommandParameter = o;
                        Click(this, new KeyboardModifierEventArgs(Keyboard.Modifiers));
                    }
                }
                finally
                {
                    lock (lockObject)
                    {
                        if (isDebounced)
                        {
                            // Stamped in finally after the handlers return or throw, so the 500 ms
                            // window counts from the end of the last execution.
                            lastEvent = DateTime.Now;
                            isExecuting = false;
                        }
                    }
                }
            }, delegate (object o) { return CanClick; });
        }

        #region Public Properties
        public DelegateCommand<object> ClickCommand { get; set; }

        public object CommandParameter { get; private set; }

        private DateTime lastEvent;

        public bool CanClick
        {
            get { return canClick; }
            set
            {
                if (canClick != value)
                {
                    canClick = value;
                    // Queued rather than raised inline, so the setter can be called from any
                    // thread and the UI picks up the change on its own thread.
                    dispatcher.BeginInvoke((Action)(() => { ClickCommand.RaiseCanExecuteChanged(); }));
                }
            }
        }
        #endregion
    }
}
