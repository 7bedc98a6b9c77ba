/*
 * Generic start and end payloads for loading one dialog: the start carries a Guid, a start time
 * and a header of type T, the end the loaded Dialog<T> and the finish time.
 */
using System;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    /// <summary>
    /// The DialogHeader constraint limits T to header types.
    /// </summary>
    public class DialogLoadingArgs<T> where T : DialogHeader
    {
        public Guid Guid
        {
            get;
            set;
        }

        public DateTime LoadingStartTime
        {
            get;
            set;
        }

        public T Header
        {
            get;
            set;
        }
    }

    public class DialogLoadedArgs<T> where T : DialogHeader
    {
        public Dialog<T> LoadedDialog
        {
            get;
            set;
        }

        public DateTime LoadingFinishTime
        {
            get;
            set;
        }
    }
}
