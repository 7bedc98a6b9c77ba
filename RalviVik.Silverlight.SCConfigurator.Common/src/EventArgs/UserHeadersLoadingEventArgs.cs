/*
 * Start and end payloads for loading user headers: the start records the start time, the end the
 * loaded headers and the finish time.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class UserHeadersLoadingEventArgs
    {
        public DateTime LoadingStartTime { get; set; }
    }

    public class UserHeadersLoadedEventArgs
    {
        public ObservableCollection<UserHeader> Headers { get; set; }

        public DateTime LoadingFinishTime { get; set; }
    }
}
