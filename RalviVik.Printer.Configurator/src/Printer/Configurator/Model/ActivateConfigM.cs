/*
 * A chain of three asynchronous settings-service calls linked through private callbacks, with the
 * result object as the state that each step fills. Execute starts the load, OnGetConfigFinished
 * saves, and every path, failed or not, ends in ReloadHeaders, which is the only place that
 * invokes the caller's callback. Execute is meant to run once per instance, because the result is
 * created in the constructor and never reset.
 */
using System;
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Activates or deactivates one configuration: loads it, sets its header's Active flag, saves
    /// it and then reloads the headers, which the result carries. A configuration the server no
    /// longer holds ends with ConfigurationNotFoundException and the reloaded headers.
    /// </summary>
    public class ActivateConfigM
    {
        public ActivateConfigM(IConfigSettingsService settingsService, ConfigHeaderVM headerVM, bool activate, Action<ActivateConfigResult> callback)
        {
            this.settingsService = settingsService;
            this.callback = callback;
            this.result = new ActivateConfigResult(headerVM, activate);
        }

        public void Execute()
        {
            PrinterConfigurationHeader header = result.HeaderVM.Model;
            // The header's SourceType and Guid identify which configuration to load.
            settingsService.GetPrinterConfiguration(header.SourceType, header.Guid, OnGetConfigFinished);
        }

        private void OnGetConfigFinished(PrinterConfiguration config, Exception error)
        {
            // A load that returns neither a configuration nor an error is treated as a missing
            // configuration.
            if (error == null && config == null)
                error = new ConfigurationNotFoundException();

            if (error != null)
            {
                result.Error = error;
                ReloadHeaders();
                return;
            }

            // Changes the freshly loaded configuration's header, not the header model held by
            // HeaderVM; the reloaded headers are what reflect the change.
            config.Header.Active = result.Activate;
            settingsService.SavePrinterConfiguration(config, true, OnSaveConfigFinished);
        }

        private void OnSaveConfigFinished(Exception error)
        {
            // May be null, which marks a successful save.
            result.Error = error;
            ReloadHeaders();
        }

        private void ReloadHeaders()
        {
            settingsService.GetPrinterConfigurationHeaders(result.HeaderVM.Model.SourceType, (headers, error) =>
            {
                result.ConfigHeaders = headers;
                // The first error wins: a load or save error is not overwritten by a reload error,
                // but the headers are assigned in either case.
                if (result.Error == null)
                    result.Error = error;
                callback(result);
            });
        }

        private IConfigSettingsService settingsService;
        private Action<ActivateConfigResult> callback;
        private ActivateConfigResult result;
    }

    public class ActivateConfigResult
    {
        public ActivateConfigResult(ConfigHeaderVM headerVM, bool activate)
        {
            this.HeaderVM = headerVM;
            this.Activate = activate;
        }

        public ConfigHeaderVM HeaderVM { get; private set; }
        public bool Activate { get; private set; }
        public IEnumerable<PrinterConfigurationHeader> ConfigHeaders { get; set; }
        public Exception Error { get; set; }
    }
}
