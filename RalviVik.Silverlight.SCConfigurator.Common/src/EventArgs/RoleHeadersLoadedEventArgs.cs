/*
 * Start and end payloads for loading role headers: the start records only when loading began, the
 * end the loaded headers and the finish time.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.UserManagement;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class RoleHeadersLoadingEventArgs
    {
        public DateTime LoadingStartTime
        {
            get;
            set;
        }
    }

    public class RoleHeadersLoadedEventArgs
    {
        public ObservableCollection<RoleHeader> Headers
        {
            get;
            set;
        }
        public DateTime LoadingFinishTime { get; set; }
    }
}
