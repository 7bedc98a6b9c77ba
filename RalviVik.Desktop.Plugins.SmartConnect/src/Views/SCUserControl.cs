/*
 * Base for controls hosted directly as a Window's content that must close that window when the
 * current capture operation runs out of time. Derived classes call CalculateTimout and pass its
 * result to StartCloseTimer; on Tick the timer is stopped, unhooked and the parent window closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    public class SCUserControl : UserControl
    {
        public Window ParentWindow
        {
            get
            {
                // Null when the control is not the direct content of a Window.
                return this.Parent as Window;
            }
        }

        private DispatcherTimer closingTimer;
   
        public SCUserControl()
        {
            this.Unloaded += SCUserControl_Unloaded;
        }

        /// <summary>
        /// Stops the timer so it cannot fire after the control has left the window.
        /// </summary>
        void SCUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.closingTimer != null)
            {
                this.closingTimer.Stop();
                this.closingTimer.Tick -= OnTimoutCloseWindow;
            }
        }

        protected static TimeSpan CalculateTimout()
        {
            TimeSpan spentUntilNow = DateTime.Now - ApplicationHolder.StartOfLastCaptureScreenOperation;
            // Keeps five seconds in reserve; for example, with a 60 second timeout and 20 seconds
            // spent, 35 seconds remain, and with 57 seconds spent the result is negative, so it
            // throws.
            TimeSpan remainigTime = OperationTimouts.CaptureWindowTimeout - spentUntilNow - TimeSpan.FromSeconds(5); //To have time to manage results
            if (remainigTime <= TimeSpan.Zero)
            {
                throw new UserDidNotRespondException();
            }
                
            return remainigTime;
        }

        protected void StartCloseTimer(TimeSpan timeout)
        {
            closingTimer = new DispatcherTimer();
            closingTimer.Interval = timeout;
            closingTimer.Tick += OnTimoutCloseWindow;
            closingTimer.Start();
        }

        /// <summary>
        /// Overrides record their own state first and then call this to close the window.
        /// </summary>
        protected virtual void OnTimoutCloseWindow(object sender, EventArgs e)
        {
            closingTimer.Stop();
            closingTimer.Tick -= OnTimoutCloseWindow;
            ParentWindow.Close();
        }
    }
}
