/*
 * Common base for the capture completion events: each instance is either a success, with no
 * exception, or an error carrying the exception that ended the call.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    // ReSharper disable once InconsistentNaming
    public class BaseEventArgs : EventArgs
    {
        public BaseEventArgs()
        {
            isError = false;
        }

        public BaseEventArgs(Exception exception)
        {
            this.exception = exception;
            // IsError is decided by which constructor ran, not by whether the exception is null.
            isError = true;
        }

        private bool isError;

        public bool IsError
        {
            get { return isError; }
        }

        private Exception exception;

        public Exception Exception
        {
            get { return exception; }
        }

    }
}
