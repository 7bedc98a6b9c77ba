/*
 * Result payload of a SmartConnect header load: the loaded headers in an ObservableCollection plus
 * the time loading finished.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SmartConnectHeadersLoadedEventArgs
    {
        public ObservableCollection<SmartConnectHeader> Headers
        {
            get;
            set;
        }
        public DateTime LoadedFinishedTime { get; set; }
    }
}
