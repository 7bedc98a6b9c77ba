/*
 * Carries the loaded general profile headers and the time loading finished. The matching start
 * time is held by GeneralProfilesLoadingEventArgs.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using System.Collections.ObjectModel;

    using RalviVik.WAFServices.DataContracts.UserManagement;

    public class GeneralProfilesLoadedEventArgs
    {
        public ObservableCollection<GeneralProfileHeader> Headers { get; set; }

        public DateTime LoadingFinishTime { get; set; }
    }
}
