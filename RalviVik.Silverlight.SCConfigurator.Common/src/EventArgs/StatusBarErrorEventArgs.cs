using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    /// <summary> Arguments for Event StatusBarErrorEvent
    /// </summary>
    public class StatusBarErrorEventArgs
    {
        /// <summary> The message
        /// </summary>
        public string Message { get; set; }
    }
}
