/*
 * Raises Tick each time a repeating System.Timers.Timer elapses, on a pool thread. There is no
 * overlap guard, so a handler slower than the interval can run on several threads at once.
 * Disposal follows the same pattern as DefensiveTimer.
 */
using System;
using System.Timers;

namespace RalviVik.Isolation
{
    public class StandardTimer : ITimer, IDisposable
    {
        private readonly Timer timer;

        private bool isDisposed;

        public event EventHandler Tick;

        /// <summary>
        /// The interval is in milliseconds.
        /// </summary>
        public StandardTimer(double interval)
        {
            timer = new Timer(interval);
            timer.AutoReset = true;
            timer.Elapsed += timer_Elapsed;
        }

        ~StandardTimer()
        {
            Dispose(false);
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        /// <summary>
        /// The delegate is copied once, so a concurrent unsubscribe cannot cause a null call.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var handler = Tick;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing && timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                }

                isDisposed = true;
            }
        }
    }
}
