/*
 * Payload of a header save, holding the SmartConnectHeader and the time the save started.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SmartConnectHeaderSaveEventArgs
    {
        public DateTime SavingStartTime { get; set; }

        public SmartConnectHeader Header { get; set; }
    }
}
