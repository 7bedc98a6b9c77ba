/*
 * Implements IAsyncResult with a manual-reset event: the owner calls OnCompleted once the work is
 * done, which signals waiters and then runs the callback, and Dispose releases the event and
 * notifies Disposed listeners. Derived results add their inputs and output as properties.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace RalviVik.Desktop.CaptureService.Contract.AsyncOperations
{
    public class AsyncResult : IAsyncResult, IDisposable
    {
        private AsyncCallback m_AsyncCallback;
        private object m_State;
        /// <summary>
        /// Created unsignaled; once Set it stays set, so every later wait returns at once.
        /// </summary>
        private ManualResetEvent m_ManualResetEvent;
        private bool m_IsDisposed;
        private event EventHandler m_Disposed;


        public AsyncResult(AsyncCallback callback, object state)
        {
            m_AsyncCallback = callback;
            m_State = state;
            m_ManualResetEvent = new ManualResetEvent(false);
        }

        /// <summary>
        /// The event is set before the callback runs, so a callback that checks IsCompleted or
        /// waits on AsyncWaitHandle already sees completion; this must run before Dispose, which
        /// nulls the event field.
        /// </summary>
        public virtual void OnCompleted()
        {
            m_ManualResetEvent.Set();

            if (m_AsyncCallback != null)
            {
                m_AsyncCallback(this);
            }
        }

        #region IAsyncResult Members

        public object AsyncState
        {
            get
            {
                return m_State;
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return m_ManualResetEvent;
            }
        }

        /// <summary>
        /// Completion always arrives through OnCompleted, so this reports false.
        /// </summary>
        public bool CompletedSynchronously
        {
            get
            {
                return false;
            }
        }

        public bool IsCompleted
        {
            get
            {
                // A zero timeout polls the event without blocking.
                return m_ManualResetEvent.WaitOne(0, false);
            }
        }
        #endregion


        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                return m_IsDisposed;
            }
        }

        public event EventHandler Disposed
        {
            add
            {
                m_Disposed += value;
            }
            remove
            {
                m_Disposed -= value;
            }
        }

        public void Dispose()
        {
            // Repeat calls do nothing once the flag is set.
            if (!m_IsDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Closing releases the wait handle, after which AsyncWaitHandle returns null.
                    m_ManualResetEvent.Close();
                    m_ManualResetEvent = null;
                    m_State = null;
                    m_AsyncCallback = null;

                    var handler = m_Disposed;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                        handler = null;
                    }
                }
            }
            finally
            {
                // Set in finally so the object counts as disposed even if a Disposed handler
                // throws.
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException named with the runtime type, so a derived class reports
        /// its own name.
        /// </summary>
        protected void CheckDisposed()
        {
            if (m_IsDisposed)
            {
                var typeName = GetType().FullName;
                throw new ObjectDisposedException(typeName, string.Format(CultureInfo.InvariantCulture, "Cannot access a disposed {0}.", new object[] { typeName }));
            }
        }

    }
}
