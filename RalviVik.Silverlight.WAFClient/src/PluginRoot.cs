using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.WAFClient
{
    /// <summary>
    /// Represents a ready to run Plugin for RalviVik.
    /// </summary>
    /// <remarks>
    /// This plugin will handle the "freeze" state and manage the busy indicator giving time
    /// to keep it open when the actions are realy fast.
    /// </remarks>
    public class PluginRoot : ContentControl
    {
        /// <summary>
        /// Stretches in both directions so the plugin content fills the host area.
        /// </summary>
        public PluginRoot(IPluginRootBusyIndicator busyIndicator)
        {
            _busyIndicator = busyIndicator;
            // set UI defaults
            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
        }
        
        /// <summary>
        /// This method sets the freeze state and opens the busy indicator to make the user feel
        /// that a process it's being executed when the actions are slow.
        /// </summary>
        /// <param name="millisecondsDelay">Milliseconds to wait for decide show the busy indicator</param>
        /// <param name="busyContent">Text to be displayed in the busy indicator</param>
        public void Freeze(int millisecondsDelay, int minBusyMilliseconds, string busyContent)
        {
            Freeze(millisecondsDelay, busyContent);
        }
        
        /// <summary>
        /// This method sets the freeze state and opens the busy indicator to make the user feel
        /// that a process it's being executed when the actions are slow.
        /// </summary>
        /// <param name="delayBeforeOpenWindowIndicator">
        /// Time that it's waited to decide if write or not the busy indicator
        /// </param>
        /// <param name="busyContent">Text to be displayed in the busy indicator</param>
        public void Freeze(int delayBeforeOpenWindowIndicator, string busyContent)
        {
            // Freeze calls are counted and matched by UnFreeze; the indicator only appears if the
            // count is still positive once the delay has passed.
            _busyIndicator.SetContent(busyContent);
            
            // Extra UnFreeze calls can push the count below zero; it is reset so one new Freeze
            // counts as one.
            if (freezeCalls < 0)
            {
                freezeCalls = 0;
            }

            freezeCalls++;

            // Only one delayed open is pending at a time; nested calls just raise the count.
            if (openingIndicator)
            {
                return;
            }

            openingIndicator = true;
            ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(delayBeforeOpenWindowIndicator);
                    // The timer runs on a pool thread, so the UI check and open must go back to
                    // the dispatcher.
                    Dispatcher.BeginInvoke(() =>
                    {
                        // Every freeze already ended within the delay, so nothing was shown and
                        // the state is reset. Example: Freeze with 300 ms and UnFreeze after 100
                        // ms shows no indicator.
                        if (freezeCalls <= 0)
                        {
                            SetFinish();
                            return;
                        }
                        OpenWindowIndicator();
                    });
                });
        }

        /// <summary>
        /// Once the window has opened it stays at least minBusyMilliseconds before it may close, so
        /// a fast action does not flicker it.
        /// </summary>
        private void OpenWindowIndicator()
        {
            EventHandler onOpened = null;

            onOpened
                = (param0, param1) =>
                      {
                          // The handler detaches itself so a later open does not start a second
                          // timer.
                          _busyIndicator.BusyWnd.Opened -= onOpened;
                          ThreadPool.QueueUserWorkItem(state =>
                              {
                                  Thread.Sleep(minBusyMilliseconds);
                                  Dispatcher.BeginInvoke(() =>
                                      {
                                          canCloseIndicator = true;

                                          // UnFreeze calls made during the minimum time could not
                                          // close the window, so the close happens here.
                                          if (freezeCalls <= 0)
                                          {
                                              CloseWindowIndicator();
                                          }
                                      });
                              });
                      };

            _busyIndicator.BusyWnd.Opened += onOpened;
            _busyIndicator.Show();
        }

        /// <summary>
        /// Freeze end.
        /// </summary>
        public void UnFreeze()
        {
            freezeCalls--;
            
            // Before the minimum time has passed the close is left to the timer in
            // OpenWindowIndicator.
            if (freezeCalls <= 0 && canCloseIndicator)
            {
                CloseWindowIndicator();
            }
        }

        private void CloseWindowIndicator()
        {
            // Guards against a second close while the first is still waiting for its Closed event.
            if (indicatorInClose)
            {
                return;
            }

            indicatorInClose = true;
            EventHandler onClosed = null;

            onClosed = (param0, param1) =>
                {
                    _busyIndicator.BusyWnd.Closed -= onClosed;
                    SetFinish();
                };

            _busyIndicator.BusyWnd.Closed += onClosed;
            _busyIndicator.Close();
        }

        /// <summary>
        /// Resets all flags and the count so the next Freeze starts fresh, then raises Closed.
        /// </summary>
        private void SetFinish()
        {
            canCloseIndicator = false;
            openingIndicator = false;
            indicatorInClose = false;
            freezeCalls = 0;

            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        public event EventHandler Closed;
        private IPluginRootBusyIndicator _busyIndicator;
        private bool canCloseIndicator;
        private bool indicatorInClose;
        private bool openingIndicator;
        private int freezeCalls;
        private int minBusyMilliseconds = 500;
    }

    /// <summary>
    /// Args for show the busy indicator. They are prepared for use by default with the RalviVik
    /// busy indicators.
    /// </summary>
    public class MyNotificationMessageArgs : RalviVik.Silverlight.Controls4.INotificationMessageArgs
    {
        public Controls4.NotificationWindowButtonType DialogResult { get; set; }
        public object Tag { get; set; }
        public ChildWindow Window { get; set; }
        /// <summary>
        /// These texts are fixed; assigned values are discarded.
        /// </summary>
        public string MainText { get { return ""; } set { } }
        public string SecondaryText { get { return ""; } set { } }
        public string Title { get { return "RalviVik"; } set { } }
    }
}
