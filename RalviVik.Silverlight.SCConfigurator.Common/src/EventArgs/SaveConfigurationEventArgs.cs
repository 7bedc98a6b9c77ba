/*
 * Start and end payloads of a configuration save: both carry the configuration being saved and a
 * timestamp; the start adds an untyped Tag, the end an Exception in Error.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SaveConfigurationStartedEventArgs
    {
        public DateTime SavingStartTime
        {
            get;
            set;
        }

        public SmartConnectConfiguration SavedConfiguration { get; set; }

        public object Tag { get; set; }
    }

    public class SaveConfigurationFinishedEventArgs
    {
        public Exception Error { get; set; }
        public DateTime SavingFinishTime { get; set; }
        public SmartConnectConfiguration SavedConfiguration { get; set; }
    }
}
