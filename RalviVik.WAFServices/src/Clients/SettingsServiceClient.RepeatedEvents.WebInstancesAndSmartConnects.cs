/*
 * Declares the completion events of the settings service client, one per service operation,
 * covering database checks, sample data, regular expressions, WAF settings, web instances,
 * document types, smart connects and file cabinet profiles. A handler must be attached to an
 * operation's event before that operation completes, and it reads the outcome from the event's
 * arguments.
 */
namespace RalviVik.WAFServices.Clients {
    using RalviVik.Platform.ServerCommunication.SLInterop;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;

    public partial class SettingsServiceClient : ClientBase<ISettingsService>, ISettingsService {
        /// <summary>
        /// Plain AsyncCompletedEventArgs give handlers only Error, Cancelled and UserState, so a
        /// null Error is the only sign of success.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> CheckDatabaseConnectionAccessCompleted;

        /// <summary>
        /// Each event that returns data has its own argument type, so a handler receives arguments
        /// typed for its operation rather than a shared type.
        /// </summary>
        public event EventHandler<GetSampleDataCompletedEventArgs> GetSampleDataCompleted;

        public event EventHandler<GetRegularExpressionsCompletedEventArgs> GetRegularExpressionsCompleted;

        public event EventHandler<GetLastChangedItemsCompletedEventArgs> GetLastChangedItemsCompleted;

        public event EventHandler<GetWAFSettingsCompletedEventArgs> GetWAFSettingsCompleted;
        
        public event EventHandler<GetWebInstanceHeadersCompletedEventArgs> GetWebInstanceHeadersCompleted;

        public event EventHandler<GetWebInstancesCompletedEventArgs> GetWebInstancesCompleted;

        /// <summary>
        /// Save and delete events share AsyncCompletedEventArgs, so a single handler wired to
        /// several of them can tell them apart only through UserState.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> SaveWebInstanceCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DeleteWebInstancesCompleted;

        public event EventHandler<GetWebInstancesAsXMLCompletedEventArgs> GetWebInstancesAsXMLCompleted;

        public event EventHandler<GetDocumentTypesCompletedEventArgs> GetDocumentTypesCompleted;

        public event EventHandler<GetGlobalDocumentTypesCompletedEventArgs> GetGlobalDocumentTypesCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SaveDocumentTypeCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DeleteDocumentTypesCompleted;

        public event EventHandler<CountSmartConnectsCompletedEventArgs> CountSmartConnectsCompleted;

        public event EventHandler<GetSmartConnectCompletedEventArgs> GetSmartConnectCompleted;

        public event EventHandler<GetSmartConnectHeadersCompletedEventArgs> GetSmartConnectHeadersCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SaveSmartConnectCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DeleteSmartConnectsCompleted;

        public event EventHandler<GetFileCabinetProfileHeadersCompletedEventArgs>
            GetFileCabinetProfileHeadersCompleted;

        public event EventHandler<GetFileCabinetProfilesCompletedEventArgs> GetFileCabinetProfilesCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SaveFileCabinetProfileCompleted;
    }
}
