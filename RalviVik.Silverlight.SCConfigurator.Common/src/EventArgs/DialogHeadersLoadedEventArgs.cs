/*
 * Payload pair for a dialog-header load: one object marks when loading began and which dialog
 * types were asked for, the other returns three header collections and the finish time.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class DialogHeadersLoadingEventArgs
    {
        public DateTime LoadingStartedTime
        {
            get;
            set;
        }

        public DialogTypes DialogTypesToLoad
        {
            get;
            set;
        }
    }

    public class DialogHeadersLoadedEventArgs
    {
        public DateTime LoadingFinishedTime
        {
            get;
            set;
        }

        public ObservableCollection<SearchDialogHeader> SearchDialogHeaders
        {
            get;
            set;
        }

        public ObservableCollection<StoreDialogHeader> StoreDialogHeaders
        {
            get;
            set;
        }

        public ObservableCollection<InfoDialogHeader> InfoDialogHeaders
        {
            get;
            set;
        }

        /// <summary>
        /// The requested dialog types appear on the result too, so the result can be matched to its
        /// request without the start payload.
        /// </summary>
        public DialogTypes DialogTypesToLoad { get; set; }
    }
}
