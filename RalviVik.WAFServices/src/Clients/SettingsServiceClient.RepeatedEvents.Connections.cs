/*
 * Declares the completion events of a WCF settings client, one event per operation, covering
 * organizations, servers, storage locations and several kinds of connection. The class is partial
 * and this part holds only event declarations, which callers subscribe to in order to receive
 * results. Warning 1591, the missing XML comment warning, is turned off for these public members
 * and turned back on after the namespace closes.
 */
#pragma warning disable 1591

namespace RalviVik.WAFServices.Clients {
    
    
    public partial class SettingsServiceClient : System.ServiceModel.ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Uses the base AsyncCompletedEventArgs, which exposes only Error, Cancelled and
        /// UserState; each Save event below uses the same type.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOrganizationCompleted;
        
        /// <summary>
        /// Each Get event has its own arguments type, and most connection kinds come as a pair of
        /// Headers and full-list events.
        /// </summary>
        public event System.EventHandler<GetServerHeadersCompletedEventArgs> GetServerHeadersCompleted;
        
        public event System.EventHandler<GetServersCompletedEventArgs> GetServersCompleted;
        
        public event System.EventHandler<GetDatabaseConnectionHeadersCompletedEventArgs> GetDatabaseConnectionHeadersCompleted;
        
        public event System.EventHandler<GetDatabaseConnectionsCompletedEventArgs> GetDatabaseConnectionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveDatabaseConnectionCompleted;
        
        public event System.EventHandler<GetStorageLocationHeadersCompletedEventArgs> GetStorageLocationHeadersCompleted;
        
        public event System.EventHandler<GetStorageLocationsCompletedEventArgs> GetStorageLocationsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveStorageLocationCompleted;
        
        public event System.EventHandler<GetFileConnectionHeadersCompletedEventArgs> GetFileConnectionHeadersCompleted;
        
        public event System.EventHandler<GetFileConnectionsCompletedEventArgs> GetFileConnectionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileConnectionCompleted;
        
        public event System.EventHandler<GetSMTPConnectionHeadersCompletedEventArgs> GetSMTPConnectionHeadersCompleted;
        
        public event System.EventHandler<GetSMTPConnectionsCompletedEventArgs> GetSMTPConnectionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSMTPConnectionCompleted;
        
        public event System.EventHandler<GetSolrConnectionHeadersCompletedEventArgs> GetSolrConnectionHeadersCompleted;
        
        public event System.EventHandler<GetSolrConnectionsCompletedEventArgs> GetSolrConnectionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveSolrConnectionCompleted;
        
        /// <summary>
        /// Web connections have Headers and list events but no Save event here.
        /// </summary>
        public event System.EventHandler<GetWebConnectionHeadersCompletedEventArgs> GetWebConnectionHeadersCompleted;
        
        public event System.EventHandler<GetWebConnectionsCompletedEventArgs> GetWebConnectionsCompleted;
        
        /// <summary>
        /// Intellix connections likewise have only Get events, with no Save event declared.
        /// </summary>
        public event System.EventHandler<GetIntellixConnectionHeadersCompletedEventArgs> GetIntellixConnectionHeadersCompleted;
        
        public event System.EventHandler<GetIntellixConnectionsCompletedEventArgs> GetIntellixConnectionsCompleted;
    }
}

#pragma warning restore 1591
