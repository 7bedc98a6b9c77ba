/*
 * Pairs a raw HTTP response message with the entity deserialized from it, so callers can read both
 * the typed result and the message it came from.
 */
using System;
using Microsoft.Http;

namespace RalviVik.Services.Http {
    /// <summary>
    ///     Value object for separating HttpResponseMessage and deserialized entity.
    /// </summary>
    public class DeserializedHttpResponse<T> : IDisposable {
        #region Fields

        private readonly HttpResponseMessage responseMessage;
        private readonly T result;

        #endregion

        #region Properties

        public HttpResponseMessage ResponseMessage {
            get {
                return responseMessage;
            }
        }

        public T Result {
            get {
                return result;
            }
        }

        #endregion

        #region Constructors

        public DeserializedHttpResponse(HttpResponseMessage responseMessage, T result) {
            this.responseMessage = responseMessage;
            this.result = result;
        }

        #endregion

        #region IDisposable

        public void Dispose() {
            // Only the result is disposed, and only when it is non-null and implements
            // IDisposable; the response message is not disposed here.
            if (result != null && result is IDisposable) {
                ((IDisposable) result).Dispose();
            }
        }

        #endregion
    }
}
