/*
 * Wraps a WPF DispatcherTimer and re-raises its Tick as a plain event, so callers can depend on
 * the IPollingTimer interface. The timer ticks on the dispatcher thread it was created on. The
 * "UsingDispatcher" variants marshal Start and Stop onto that dispatcher synchronously so that
 * they can be called from other threads.
 */
using System;
using System.Windows.Threading;
using System.Diagnostics.CodeAnalysis;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    [ExcludeFromCodeCoverage]
    public class PollingTimer : IPollingTimer
    {
        public PollingTimer(TimeSpan interval)
        {
            timer = new DispatcherTimer
                          {
                              Interval = interval
                          };

            timer.Tick += (o, e) => RaiseTickEvent();
        }
        public event EventHandler Tick;

        
        private void RaiseTickEvent()
        {
            if (Tick != null)
            {
                Tick(this, EventArgs.Empty);
            }
        }

        public void Start()
        {
            timer.Start();     
        }

        public void StartUsingDispatcher()
        {
            // Dispatcher.Invoke blocks until the timer has started on its own thread.
            timer.Dispatcher.Invoke(new Action(() => timer.Start()));     
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void StopUsingDispatcher()
        {
            // The stop is marshalled to the timer's thread and happens only if the timer is
            // running. Calling this on a stopped timer does nothing.
            timer.Dispatcher.Invoke(new Action(() =>
                                          {
                                              if(timer.IsEnabled)
                                                timer.Stop();
                                          }));     
        }

        public Dispatcher Dispatcher
        {
            get
            {
                return timer.Dispatcher;
            }
        }



        public bool IsEnabled
        {
            get
            {
                return timer.IsEnabled;
            }
        }

        private DispatcherTimer timer;
    }
}
