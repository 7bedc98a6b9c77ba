/*
 * Declares a service contract for listing, reading, creating, saving and deleting printer
 * configurations, and for checking product licenses. Every operation returns void and passes its
 * outcome to a callback, and the callback's Exception parameter carries any failure.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RalviVik.Silverlight.WAFClient;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config
{
    public interface IConfigSettingsService : IWAFService
    {
        List<Exception> Errors { get; }

        /// <summary>
        /// The callback takes a nullable bool, so it can receive null as well as true or false.
        /// </summary>
        void HasProductLicenseInstalled(DWProductTypes requestedLicense, Action<bool?, Exception> callback);

        void GetPrinterConfigurationHeaders(DocumentSourceType sourceType, Action<IEnumerable<PrinterConfigurationHeader>, Exception> callback);

        void GetPrinterConfigurations(Action<IEnumerable<PrinterConfiguration>, Exception> callback);

        void GetPrinterConfiguration(DocumentSourceType sourceType, Guid id, Action<PrinterConfiguration, Exception> callback);

        void SavePrinterConfiguration(PrinterConfiguration config, bool overwriteExisting, Action<Exception> callback);

        void DeletePrinterConfiguration(Guid id, Action<Exception> callback);

        void GetNewPrinterConfiguration(DocumentSourceType sourceType, Action<PrinterConfiguration, Exception> callback);
    }
}
