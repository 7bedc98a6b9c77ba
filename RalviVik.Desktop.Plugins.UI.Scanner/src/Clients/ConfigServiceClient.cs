using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RalviVik.Desktop.Configuration;
using RalviVik.Desktop.Plugins.UI.Scanner.Exceptions;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.Exceptions;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Clients
{
    /// <summary>
    /// The config service client of one target system. Its index templates are the target system's active printer
    /// configurations for scanned documents, read through its settings service with the address and credentials that
    /// the user's configuration holds for it; each call logs in and off.
    /// </summary>
    public class ConfigServiceClient : IConfigServiceClient
    {
        private readonly TargetSystemId targetSystemId;

        public ConfigServiceClient(TargetSystemId targetSystemId)
        {
            this.targetSystemId = targetSystemId;
        }

        public IEnumerable<IndexTemplateM> GetIndexTemplates()
        {
            return GetScannerConfigurations(targetSystemId, new PrinterConfigurationQuery()).Select(ToIndexTemplate).ToList();
        }

        /// <summary>
        /// A template the target system no longer holds, or no longer offers for scanning, is a missing activity.
        /// </summary>
        public IndexTemplateM GetRefreshedIndexTemplate(TargetSystemId targetSystemId, string configurationName, Guid configurationId)
        {
            var configuration = GetScannerConfigurations(targetSystemId, new PrinterConfigurationQuery { Guid = configurationId }).FirstOrDefault();
            if (configuration == null)
            {
                throw new ActivityMissingException();
            }

            return ToIndexTemplate(configuration);
        }

        /// <summary>
        /// OCR is on where the configuration's recognition reads text zones, barcode recognition where it reads barcode
        /// zones; the certificate is the one its business process signs with. The hot folder names the business process
        /// the way the built-in templates name theirs, "(B)" after it.
        /// </summary>
        private static IndexTemplateM ToIndexTemplate(PrinterConfiguration configuration)
        {
            var zones = configuration.GetProcesses().Select(p => p.RecognizeActConfig).Where(c => c != null).SelectMany(c => c.Body.ZoneDefs).ToList();
            return new IndexTemplateM(configuration.Header.Name, configuration.Header.Guid)
            {
                IsOcrEnabled = zones.Any(z => !(z is BarcodeZoneDef)),
                IsBarcodeRecognitionEnabled = zones.Any(z => z is BarcodeZoneDef),
                CertificateConfig = configuration.BusinessProcess.Configs.OfType<SignActConfig>().Select(s => s.Certificate).FirstOrDefault(),
                Hotfolder = configuration.BusinessProcess.Id + "(B)"
            };
        }

        private static IEnumerable<PrinterConfiguration> GetScannerConfigurations(TargetSystemId targetSystemId, PrinterConfigurationQuery query)
        {
            var userConfig = UserConfig.Updater.CurrentUserConfig;
            var targetSystem = userConfig == null ? null : userConfig.FindTargetSystem(targetSystemId);
            if (targetSystem == null)
            {
                throw new TargetSystemNotFoundException();
            }

            var serviceUrl = (targetSystem.ServiceUrls ?? new ServiceUrl[0]).FirstOrDefault(x => x.Name == ServiceNames.SettingsService);
            if (serviceUrl == null)
            {
                throw new SettingsServiceNotAvailableException();
            }

            query.SourceType = DocumentSourceType.Scanner;
            query.Active = true;
            var address = new EndpointAddress(serviceUrl.Url);
            var binding = new BasicHttpBinding(address.Uri.Scheme == "https" ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            var client = new SettingsServiceClient(binding, address);
            try
            {
                var credentials = targetSystem.Credentials;
                var session = client.LoginWithAutoRelogin(new DWCredentials(credentials.UserName, credentials.Password, credentials.Organization) { MultiUsageToken = credentials.Token });
                ISettingsService service = client;
                var configurations = service.EndGetPrinterConfigurations(service.BeginGetPrinterConfigurations(new GetPrinterConfigurationsRequest(session, query), null, null)).GetPrinterConfigurationsResult;
                client.Logoff(session);
                return configurations;
            }
            catch (FaultException<DWLoginException>)
            {
                throw new RalviVikCredentialsInvalidException();
            }
            catch (FaultException)
            {
                throw new InternalSettingsServiceFaultException();
            }
            catch (CommunicationException)
            {
                throw new SettingsServiceNotAvailableException();
            }
            catch (TimeoutException)
            {
                throw new SettingsServiceNotAvailableException();
            }
            finally
            {
                client.Abort();
            }
        }
    }
}
