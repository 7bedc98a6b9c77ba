/*
 * Collects error messages published as StatusBarErrorFired on the shared event aggregator and
 * shows them as one status bar string. Each error runs its own TimeoutTimer, and that timer's
 * first tick removes the error and raises a change for ErrorsInfo again. Removal finds the entry
 * by the timer's ID, so the timer's ID must equal the ID of the ErrorMessage that owns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class StatusBarInfo : NotifyPropertyChanged
    {
        readonly Dictionary<Guid, ErrorMessage> Errors;
        /// <summary>
        /// Code point 9679 is U+25CF, the black circle placed between messages.
        /// </summary>
        readonly char filledCircle = Convert.ToChar(9679);

        public StatusBarInfo()
        {
            this.Errors = new Dictionary<Guid, ErrorMessage>();

            EventService.Aggregator.GetEvent<StatusBarErrorFired>().Subscribe(OnStatusBarErrorFired);
        }

        public void OnStatusBarErrorFired(StatusBarErrorEventArgs e)
        {
            var error = new ErrorMessage(e.Message);
            error.Timer.Tick += new EventHandler(Timer_Tick);
            // Dictionary.Add throws if an error with the same ID is already present.
            this.Errors.Add(error.ID, error);

            this.OnPropertyChanged("ErrorsInfo");

            // The timer starts only after the entry is stored, so a tick always has an entry to
            // find.
            error.Timer.Start();
        }

        /// <summary>
        /// Unsubscribing and stopping on the first tick makes each timer fire once. A tick whose ID
        /// is no longer present does nothing.
        /// </summary>
        void Timer_Tick(object sender, System.EventArgs e)
        {
            var timer = sender as TimeoutTimer;
            if (timer != null)
                if (this.Errors.ContainsKey(timer.ID))
                {
                    ((TimeoutTimer)sender).Tick -= new EventHandler(Timer_Tick);
                    ((TimeoutTimer)sender).Stop();
                    this.Errors.Remove(((TimeoutTimer)sender).ID);
                    sender = null;

                    this.OnPropertyChanged("ErrorsInfo");
                }
        }

        public string ErrorsInfo
        {
            get
            {
                StringBuilder result = new StringBuilder();

                // For example, the errors "A" and "B" give "A ● B", and no errors give an empty
                // string. The order follows the dictionary's enumeration.
                for (int i = 0; i < this.Errors.Count; i++)
                {
                    result.Append(Errors.Values.ElementAt(i).Message);
                    if (i != (this.Errors.Count - 1))
                    {
                        result.Append(" " + filledCircle + " ");
                    }
                }

                return result.ToString();
            }
        }
    }

    /// <summary>
    /// DispatcherTimer that carries an ID so the tick handler can tell which error expired; it
    /// ticks on the UI dispatcher.
    /// </summary>
    public class TimeoutTimer : DispatcherTimer
    {
        public TimeoutTimer()
        {

        }

        public Guid ID { get; set; }
    }
}
