/*
 * Carries the Exception that describes a communication error to handlers.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    public class CommunicationErrorEventArgs
    {
        public Exception Error { get; set; }
    }
}
