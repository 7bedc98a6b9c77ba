/*
 * Declares the completion events that subscribers use to learn when asynchronous settings calls
 * finish. The calls cover resource relations, Outlook configurations and access settings, printer
 * configurations, process definitions and import configurations. Calls that return data use their
 * own typed argument classes. Calls that only succeed or fail use the plain
 * AsyncCompletedEventArgs.
 */
namespace RalviVik.WAFServices.Clients {
    public partial class SettingsServiceClient {
        /// <summary>
        /// Handlers get only Error, Cancelled and UserState here, so check Error before treating
        /// the relations as added.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddResourceRelationsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveResourceRelationsCompleted;

        /// <summary>
        /// This is the only resource-relations event with its own argument type, because it is the
        /// one of the four that returns data.
        /// </summary>
        public event System.EventHandler<GetResourceRelationsCompletedEventArgs> GetResourceRelationsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReplaceResourceRelationsCompleted;

        /// <summary>
        /// Headers and full configurations arrive through separate argument types, and save and
        /// delete carry no result payload.
        /// </summary>
        public event System.EventHandler<GetOutlookConfigurationHeadersCompletedEventArgs> GetOutlookConfigurationHeadersCompleted;

        public event System.EventHandler<GetOutlookConfigurationsCompletedEventArgs> GetOutlookConfigurationsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOutlookConfigurationCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOutlookConfigurationsCompleted;

        public event System.EventHandler<GetOutlookAccessHeadersCompletedEventArgs> GetOutlookAccessHeadersCompleted;

        public event System.EventHandler<GetOutlookAccessSettingsCompletedEventArgs> GetOutlookAccessSettingsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveOutlookAccessSettingCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteOutlookAccessSettingsCompleted;

        /// <summary>
        /// Printer events follow the same pattern as the Outlook configuration events: typed
        /// fetches, and untyped save and delete.
        /// </summary>
        public event System.EventHandler<GetPrinterConfigurationHeadersCompletedEventArgs> GetPrinterConfigurationHeadersCompleted;

        public event System.EventHandler<GetPrinterConfigurationsCompletedEventArgs> GetPrinterConfigurationsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SavePrinterConfigurationCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePrinterConfigurationsCompleted;

        /// <summary>
        /// Process definitions have a fetch event only, with no save or delete counterpart in this
        /// class.
        /// </summary>
        public event System.EventHandler<GetProcessDefinitionsCompletedEventArgs> GetProcessDefinitionsCompleted;

        public event System.EventHandler<GetImportConfigurationHeadersCompletedEventArgs> GetImportConfigurationHeadersCompleted;

        public event System.EventHandler<GetImportConfigurationsCompletedEventArgs> GetImportConfigurationsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveImportConfigurationCompleted;

        /// <summary>
        /// Like the other delete events, this reports only completion, error or cancellation, never
        /// what was removed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImportConfigurationsCompleted;
    }
}
