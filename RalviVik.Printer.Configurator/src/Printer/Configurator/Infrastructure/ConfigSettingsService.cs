using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SettingsService;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// The configurator's IConfigSettingsService: the WAF settings service (through WAFService)
    /// plus the printer configuration and licence calls. Every call reports through its callback.
    /// </summary>
    public class ConfigSettingsService : WAFService, IConfigSettingsService
    {
        private readonly List<Exception> errors = new List<Exception>();

        public ConfigSettingsService(string ssAddress)
            : base(ssAddress)
        {
            // The calls below hand their callback to the client as user state, as WAFService does.
            this.Client.HasLicenseInstalledCompleted += (sender, e) => this.Notify(e);
            this.Client.SavePrinterConfigurationCompleted += (sender, e) => this.Notify(e);
            this.Client.DeletePrinterConfigurationsCompleted += (sender, e) => this.Notify(e);
        }

        public List<Exception> Errors
        {
            get { return errors; }
        }

        /// <summary>
        /// Asks the settings server whether the product licence is installed; null with the error
        /// when the call failed.
        /// </summary>
        public void HasProductLicenseInstalled(DWProductTypes requestedLicense, Action<bool?, Exception> callback)
        {
            Action<HasLicenseInstalledCompletedEventArgs> done = e =>
                callback(e.Error == null ? (bool?)e.Result : null, e.Error);
            this.Client.HasLicenseInstalledAsync(this.Session, requestedLicense, done);
        }

        public void GetPrinterConfigurationHeaders(DocumentSourceType sourceType, Action<IEnumerable<PrinterConfigurationHeader>, Exception> callback)
        {
            var query = new PrinterConfigurationQuery { SourceType = sourceType };
            GetPrinterConfigurationHeaders(e => callback(e.Error == null ? e.Result : null, e.Error), query);
        }

        public void GetPrinterConfigurations(Action<IEnumerable<PrinterConfiguration>, Exception> callback)
        {
            GetPrinterConfigurations(e => callback(e.Error == null ? e.Result : null, e.Error), new PrinterConfigurationQuery());
        }

        /// <summary>
        /// A configuration the server does not hold comes back as null without an error.
        /// </summary>
        public void GetPrinterConfiguration(DocumentSourceType sourceType, Guid id, Action<PrinterConfiguration, Exception> callback)
        {
            var query = new PrinterConfigurationQuery { SourceType = sourceType, Guid = id };
            GetPrinterConfigurations(e =>
            {
                PrinterConfiguration config = null;
                if (e.Error == null && e.Result != null)
                {
                    config = e.Result.FirstOrDefault(c => c.Header != null && c.Header.Guid == id);
                }
                callback(config, e.Error);
            }, query);
        }

        public void SavePrinterConfiguration(PrinterConfiguration config, bool overwriteExisting, Action<Exception> callback)
        {
            Action<AsyncCompletedEventArgs> done = e => callback(e.Error);
            this.Client.SavePrinterConfigurationAsync(this.Session, config,
                overwriteExisting ? SaveFlags.OverwriteExisting : SaveFlags.New, done);
        }

        public void DeletePrinterConfiguration(Guid id, Action<Exception> callback)
        {
            Action<AsyncCompletedEventArgs> done = e => callback(e.Error);
            var query = new PrinterConfigurationQuery { Guid = id };
            this.Client.DeletePrinterConfigurationsAsync(this.Session, query, DeleteFlags.DeleteOnlyIfSingleHit, done);
        }

        /// <summary>
        /// A new configuration is built here from the factories (FactoryInitializer's defaults)
        /// for the given document source; the mode adapts it afterwards.
        /// </summary>
        public void GetNewPrinterConfiguration(DocumentSourceType sourceType, Action<PrinterConfiguration, Exception> callback)
        {
            PrinterConfiguration config = PrinterConfigurationFactory.Create();
            config.Header.SourceType = sourceType;
            var args = new NewConfigCompletedEventArgs(sourceType, config, null, false, callback);
            callback(args.Result, args.Error);
        }

        /// <summary>
        /// Completion of a locally made configuration (new or imported), with the source it was
        /// made for.
        /// </summary>
        public class NewConfigCompletedEventArgs : AsyncCompletedEventArgs
        {
            private readonly PrinterConfiguration result;

            public NewConfigCompletedEventArgs(DocumentSourceType sourceType, PrinterConfiguration result, Exception error, bool cancelled, object userState)
                : base(error, cancelled, userState)
            {
                this.SourceType = sourceType;
                this.result = result;
            }

            public DocumentSourceType SourceType { get; private set; }

            public PrinterConfiguration Result
            {
                get { return result; }
            }
        }
    }
}
