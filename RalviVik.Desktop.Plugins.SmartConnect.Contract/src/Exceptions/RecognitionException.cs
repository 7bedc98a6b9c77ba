/*
 * Exception type for recognition failures, with the three usual constructors: none, message only,
 * and message with an inner exception that keeps the cause.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions
{
    public class RecognitionException : Exception
    {
        public RecognitionException()
        {
        }

        public RecognitionException(String message) 
            : base(message)
        {
        }

        public RecognitionException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
