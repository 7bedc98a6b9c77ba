/*
 * Carries the outcome of an asynchronous HTTP invocation to completion handlers: the error if
 * there was one, the caller's state object, and the response. The abstract base holds the
 * exception and state that both forms share. Each subclass supplies the response its own way: the
 * non-generic one as a raw message, the generic one through a deserialized wrapper. Callers
 * outside the assembly cannot construct these classes; the non-generic constructor is private, and
 * instances come from the internal Create factories or the generic class's internal constructor.
 */
using System;
using Microsoft.Http;

namespace RalviVik.Services.Http.Client {
    public abstract class AsyncHttpInvocationCompletedArgsBase {
        private readonly Exception exception;
        private readonly object state;

        /// <summary>
        /// Each subclass overrides this; the generic one reads the message out of its deserialized
        /// wrapper instead of keeping a separate field.
        /// </summary>
        public abstract HttpResponseMessage HttpResponseMessage { get; }

        public Exception Exception {
            get {
                return exception;
            }
        }

        public object State {
            get {
                return state;
            }
        }

        internal AsyncHttpInvocationCompletedArgsBase(Exception exception, object state) {
            this.exception = exception;
            this.state = state;
        }
    }

    public class AsyncHttpInvocationCompletedArgs : AsyncHttpInvocationCompletedArgsBase {
        private readonly HttpResponseMessage responseMessage;

        public override HttpResponseMessage HttpResponseMessage {
            get {
                return this.responseMessage;
            }
        }

        private AsyncHttpInvocationCompletedArgs(HttpResponseMessage responseMessage, Exception exception, object state)
            : base(exception, state) {
            this.responseMessage = responseMessage;
        }

        internal static AsyncHttpInvocationCompletedArgs<TResponse> Create<TResponse>(DeserializedHttpResponse<TResponse> deserializedHttpResponse, Exception exception, object state) {
            return new AsyncHttpInvocationCompletedArgs<TResponse>(deserializedHttpResponse, exception, state);
        }

        internal static AsyncHttpInvocationCompletedArgs Create(HttpResponseMessage responseMessage, Exception exception, object state) {
            return new AsyncHttpInvocationCompletedArgs(responseMessage, exception, state);
        }

        /// <summary>
        /// Used when no response exists, so HttpResponseMessage later returns null rather than
        /// throwing.
        /// </summary>
        internal static AsyncHttpInvocationCompletedArgs Create(Exception exception, object state) {
            return new AsyncHttpInvocationCompletedArgs(null, exception, state);
        }
    }

    public class AsyncHttpInvocationCompletedArgs<TResponse> : AsyncHttpInvocationCompletedArgsBase {
        private readonly DeserializedHttpResponse<TResponse> deserializedHttpResponse;

        public TResponse Result {
            get {
                // A recorded failure takes precedence and is rethrown before the missing-response
                // check, so callers see the stored error.
                if (Exception != null) {
                    throw Exception;
                }

                if (deserializedHttpResponse == null) {
                    throw new Exception("There is no response.");
                }

                return deserializedHttpResponse.Result;
            }
        }

        public override HttpResponseMessage HttpResponseMessage {
            get {
                // Unlike the non-generic form, a missing response throws here instead of yielding
                // null.
                if (deserializedHttpResponse == null) {
                    throw new Exception("There is no response.");
                }

                return deserializedHttpResponse.ResponseMessage;
            }
        }

        internal AsyncHttpInvocationCompletedArgs(DeserializedHttpResponse<TResponse> deserializedHttpResponse, Exception exception, object state)
            : base(exception, state) {
                this.deserializedHttpResponse = deserializedHttpResponse;
        }
    }
}
