/*
 * Two service models with one pattern. Execute clears a completion flag and starts an asynchronous
 * call on the config settings service. The callback passes any exception, with a localized
 * message, to CheckError, sets the flag and calls OnLoad. Because IsLoaded reports that flag, a
 * model reads as loaded once its call has returned, whether it failed or not. GetConfigHeadersM
 * fetches the headers for the base's SourceType and keeps the Guid to select; DeleteConfigM
 * removes one configuration by Guid.
 */
using System;
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Model;

namespace RalviVik.Printer.Configurator.Model.ServiceModels
{
    /// <summary>
    /// Loads the headers of the configurations of the current document source; SelectedConfigGuid
    /// is the configuration to select afterwards.
    /// </summary>
    public class GetConfigHeadersM : BaseServiceModel<GetConfigHeadersM>
    {
        private bool headersLoaded;

        public GetConfigHeadersM(Guid selectedConfigGuid, params Action<GetConfigHeadersM>[] postCallbacks)
            : base(postCallbacks)
        {
            SelectedConfigGuid = selectedConfigGuid;
        }

        public Guid SelectedConfigGuid { get; private set; }

        public IEnumerable<PrinterConfigurationHeader> Configurations { get; private set; }

        public override void Execute()
        {
            base.Execute();
            // Cleared first so IsLoaded stays false during a re-run until the new headers arrive.
            headersLoaded = false;

            App.Instance.ConfigSettingsService.GetPrinterConfigurationHeaders(SourceType, OnGetConfigHeadersFinished);
        }

        private void OnGetConfigHeadersFinished(IEnumerable<PrinterConfigurationHeader> headers, Exception ex)
        {
            // An error also finishes the load; callers check LastError.
            CheckError(ex, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_GetConfigHeaders"));
            // Stored even when ex is set, so Configurations holds whatever the service passed
            // along with the error.
            Configurations = headers;
            headersLoaded = true;
            base.OnLoad();
        }

        protected override bool IsLoaded
        {
            get { return headersLoaded; }
        }

        internal override GetConfigHeadersM Self
        {
            get { return this; }
        }
    }

    /// <summary>
    /// Deletes one configuration by its identifier.
    /// </summary>
    public class DeleteConfigM : BaseServiceModel<DeleteConfigM>
    {
        private bool deleted;

        public DeleteConfigM(Guid configId, params Action<DeleteConfigM>[] postCallbacks)
            : base(postCallbacks)
        {
            ConfigId = configId;
        }

        public Guid ConfigId { get; private set; }

        public override void Execute()
        {
            base.Execute();
            deleted = false;

            App.Instance.ConfigSettingsService.DeletePrinterConfiguration(ConfigId, OnDeleteConfigFinished);
        }

        private void OnDeleteConfigFinished(Exception ex)
        {
            CheckError(ex, App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_DeleteConfig"));
            // Set after a failure too, so a completed DeleteConfigM does not by itself mean the
            // configuration is gone.
            deleted = true;
            base.OnLoad();
        }

        protected override bool IsLoaded
        {
            get { return deleted; }
        }

        internal override DeleteConfigM Self
        {
            get { return this; }
        }
    }
}
