/*
 * Carries the loaded file cabinet headers together with the time loading finished. The start time
 * is held by FileCabinetHeadersLoadingEventArgs.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using System.Collections.ObjectModel;

    using RalviVik.WAFServices.DataContracts.FileCabinet;

    public class FileCabinetHeadersLoadedEventArgs
    {
        public DateTime LoadingFinishedTime { get; set; }

        public ObservableCollection<FileCabinetHeader> Headers { get; set; }
    }
}
