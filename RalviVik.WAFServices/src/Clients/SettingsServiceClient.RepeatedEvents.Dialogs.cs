/*
 * Declares the completion events of a WCF client proxy over ISettingsService, with one event per
 * settings operation on file cabinets, search dialogs, store dialogs, result lists, tree views and
 * info dialogs. The events follow the event-based asynchronous pattern: a caller attaches a
 * handler to the matching event and receives an argument object describing how the call ended.
 */
namespace RalviVik.WAFServices.Clients {
    using RalviVik.WAFServices.SLDataContracts;
    using System;
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        
        /// <summary>
        /// Delete and save events use plain AsyncCompletedEventArgs, so handlers get only Error,
        /// Cancelled and UserState and no returned value; check Error before assuming the change
        /// took effect.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileCabinetProfilesCompleted;
        
        /// <summary>
        /// File cabinets have a headers event and a plural get event but no single-item get event,
        /// unlike search and store dialogs.
        /// </summary>
        public event System.EventHandler<GetFileCabinetHeadersCompletedEventArgs> GetFileCabinetHeadersCompleted;
        
        public event System.EventHandler<GetFileCabinetsCompletedEventArgs> GetFileCabinetsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileCabinetCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteFileCabinetsCompleted;
        
        /// <summary>
        /// Search dialogs, like store dialogs below, have the full set: headers, single get, plural
        /// get, save and delete.
        /// </summary>
        public event System.EventHandler<GetSearchDialogHeadersCompletedEventArgs> GetSearchDialogHeadersCompleted;
        
        public event System.EventHandler<GetSearchDialogCompletedEventArgs> GetSearchDialogCompleted;
        
        public event System.EventHandler<GetSearchDialogsCompletedEventArgs> GetSearchDialogsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSearchDialogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSearchDialogsCompleted;
        
        public event System.EventHandler<GetStoreDialogHeadersCompletedEventArgs> GetStoreDialogHeadersCompleted;
        
        public event System.EventHandler<GetStoreDialogCompletedEventArgs> GetStoreDialogCompleted;
        
        public event System.EventHandler<GetStoreDialogsCompletedEventArgs> GetStoreDialogsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveStoreDialogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteStoreDialogsCompleted;
        
        /// <summary>
        /// Result lists and tree views have only get events here, with no save or delete
        /// completion.
        /// </summary>
        public event System.EventHandler<GetResultListHeadersCompletedEventArgs> GetResultListHeadersCompleted;
        
        public event System.EventHandler<GetResultListCompletedEventArgs> GetResultListCompleted;
        
        public event System.EventHandler<GetResultListsCompletedEventArgs> GetResultListsCompleted;
        
        public event System.EventHandler<GetTreeViewHeadersCompletedEventArgs> GetTreeViewHeadersCompleted;
        
        public event System.EventHandler<GetTreeViewCompletedEventArgs> GetTreeViewCompleted;
        
        public event System.EventHandler<GetTreeViewsCompletedEventArgs> GetTreeViewsCompleted;
        
        /// <summary>
        /// Info dialogs have only a headers event in this class.
        /// </summary>
        public event System.EventHandler<GetInfoDialogHeadersCompletedEventArgs> GetInfoDialogHeadersCompleted;
    }
}
