/*
 * Implements IAsyncResult for HTTP invocations that are never reported as completing
 * synchronously. The operation starts unfinished, and completion code calls SignalFinished. That
 * releases anything blocked on AsyncWaitHandle and makes IsCompleted read true. The generic
 * subclass adds a slot where the deserialized response is stored for the caller.
 */
using System;
using System.Threading;

namespace RalviVik.Services.Http.Client {
    /// <summary>
    ///     Supports working with async operations. Testing of IsCompleted does not block.
    /// </summary>
    public class HttpMethodInvocationAsyncResult : IAsyncResult {
        private readonly object state;

        private bool finished;
        /// <summary>
        /// The event is created unsignaled and this class never resets it, so once it is set every
        /// later wait returns at once.
        /// </summary>
        private readonly ManualResetEvent finishedEvent = new ManualResetEvent(false);

        public HttpMethodInvocationAsyncResult(object state) {
            this.state = state;
        }

        internal void SignalFinished() {
            // The flag is set before the event, so a woken waiter already sees IsCompleted as
            // true.
            this.finished = true;
            this.finishedEvent.Set();
        }

        #region IAsyncResult Implementation

        public object AsyncState {
            get {
                return this.state;
            }
        }

        public WaitHandle AsyncWaitHandle {
            get {
                return this.finishedEvent;
            }
        }

        public bool CompletedSynchronously {
            get {
                // Always false, so callers never treat completion as having happened on the
                // starting thread.
                return false;
            }
        }

        public bool IsCompleted {
            get {
                return this.finished;
            }
        }

        #endregion
    }

    public class HttpMethodInvocationAsyncResult<TResponse> : HttpMethodInvocationAsyncResult {
        private DeserializedHttpResponse<TResponse> response;

        public DeserializedHttpResponse<TResponse> Response {
            get {
                return this.response;
            }

            internal set {
                this.response = value;
            }
        }

        public HttpMethodInvocationAsyncResult(object state)
            : base(state) {
        }
    }
}
