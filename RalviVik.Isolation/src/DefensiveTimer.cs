/*
 * Raises Tick from a repeating System.Timers.Timer and skips any tick that fires while an earlier
 * Tick handler is still running. The isExecuting flag is read and set under timerLock and is
 * cleared only after the handler returns. Dispose stops and releases the inner timer once. The
 * finalizer only marks the object as disposed.
 */
using System;
using System.Timers;

namespace RalviVik.Isolation
{
    public class DefensiveTimer : ITimer, IDisposable
    {
        private readonly Timer timer;
        private readonly object timerLock = new object();

        /// <summary>
        /// True while a Tick handler runs. It is guarded by timerLock because Elapsed fires on pool
        /// threads and can overlap itself.
        /// </summary>
        private bool isExecuting;
        private bool isDisposed;

        public event EventHandler Tick;

        public DefensiveTimer(TimeSpan span)
            : this(span.TotalMilliseconds)
        {
        }

        /// <summary>
        /// The interval is in milliseconds, and AutoReset makes the timer keep firing until Stop or
        /// Dispose.
        /// </summary>
        public DefensiveTimer(double interval)
        {
            timer = new Timer(interval);
            timer.AutoReset = true;
            timer.Elapsed += timer_Elapsed;
        }

        ~DefensiveTimer()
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
        /// Ticks that arrive during a handler are dropped, not queued. For example, with a 1000 ms
        /// interval and a 2500 ms handler started at 1 s, the ticks at 2 s and 3 s return at once,
        /// and the tick at 4 s runs.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (timerLock)
            {
                if (isExecuting)
                {
                    return;
                }

                isExecuting = true;
            }

            try
            {
                // Copying the delegate means a handler removed on another thread after the null
                // check is not called on a null reference.
                var handler = Tick;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            finally
            {
                lock (timerLock)
                {
                    isExecuting = false;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When called from the finalizer, disposing is false and the inner timer is not touched.
        /// The isDisposed flag makes repeated calls do nothing.
        /// </summary>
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
