using System;

namespace RalviVik.Desktop.CaptureService.Contract.Exceptions
{
    /// <summary>
    /// Base of the capture service's exceptions whose message is a localized text set by the
    /// subclass.
    /// </summary>
    [Serializable]
    public class LocalizedCaptureServiceException : Exception
    {
        private string message;

        public LocalizedCaptureServiceException()
        {
        }

        protected void SetMessage(string localizedMessage)
        {
            message = localizedMessage;
        }

        public override string Message
        {
            get { return message ?? base.Message; }
        }
    }
}
