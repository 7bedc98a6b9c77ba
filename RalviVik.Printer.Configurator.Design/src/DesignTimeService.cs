/*
 * Supplies printer configurations to design-time code by deserializing XML files embedded in this
 * assembly, and inherits the file cabinet and store dialog data that MockWAFService loads when it
 * is constructed. Only two configuration ids are known: GetPrinterConfigurations loads both, and
 * GetPrinterConfiguration loads one of them by id. Any other id reaches the callback as a
 * FileNotFoundException. Every lookup deserializes a new object from its resource, so nothing is
 * cached between calls. Callbacks run synchronously, before the requesting method returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.Printer.Configurator.Design
{
    /// <summary>
    /// Construction runs the MockWAFService constructor, which loads its XML data, so a failure
    /// while loading there also makes constructing this class throw.
    /// </summary>
    public class DesignTimeService : MockWAFService, IConfigSettingsService
    {
        private List<Exception> errors;
        /// <summary>
        /// The list is created on the first read, so a reader never sees null even though no error
        /// has been recorded yet.
        /// </summary>
        public List<Exception> Errors
        {
            get
            {
                if (errors == null)
                {
                    errors = new List<Exception>();
                }
                return errors;
            }
            private set { errors = value; }
        }

        /// <summary>
        /// fileName is resolved as a relative component URI under this assembly's xml folder, so
        /// "x.xml" becomes /RalviVik.Printer.Configurator.Design;component/xml/x.xml. The whole
        /// stream is then deserialized as T. XmlSerializer throws on malformed XML, and that
        /// exception leaves this method directly rather than going through a callback.
        /// </summary>
        private T DeserializeConfig<T>(string fileName)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            return (T)deserializer.Deserialize(System.Xml.XmlReader.Create(System.Windows.Application.GetResourceStream(new Uri(string.Format("/RalviVik.Printer.Configurator.Design;component/xml/{0}", fileName), UriKind.Relative)).Stream));
        }

        public void HasProductLicenseInstalled(RalviVik.WAFServices.DataContracts.Common.DWProductTypes requestedLicense, Action<bool?, System.Exception> callback)
        {
            throw new NotImplementedException("HasProductLicenseInstalled() is not supported by the DesignTimeService.");
        }

        public void GetPrinterConfigurationHeaders(WAFServices.DataContracts.Common.DocumentSourceType sourceType, Action<IEnumerable<PrinterConfigurationHeader>, Exception> callback)
        {
        }

        /// <summary>
        /// The callback is called synchronously with both known configurations and a null error. If
        /// a resource fails to load, the exception is thrown out of this method instead of reaching
        /// the callback.
        /// </summary>
        public void GetPrinterConfigurations(Action<IEnumerable<PrinterConfiguration>, Exception> callback)
        {
           var configList =  GetConfigurations();
            callback(configList, null);
        }

        /// <summary>
        /// The result order follows the two Add calls. Each call deserializes both files again, so
        /// every caller gets new instances that share nothing with earlier results.
        /// </summary>
        private List<PrinterConfiguration> GetConfigurations()
        {
            List<PrinterConfiguration> configs = new List<PrinterConfiguration>();
            configs.Add(LoadConfiguration("00000000-0000-0000-0000-00000000001d"));
            configs.Add(LoadConfiguration("00000000-0000-0000-0000-00000000003d"));
            return configs;
        }

        /// <summary>
        /// Guid.ToString() gives the lowercase, hyphenated 36-character form that the two literals
        /// use. For example, Guid.Empty gives 00000000-0000-0000-0000-000000000000, which matches
        /// neither literal, so the callback gets a null configuration together with a
        /// FileNotFoundException. The sourceType argument is not consulted.
        /// </summary>
        public void GetPrinterConfiguration(WAFServices.DataContracts.Common.DocumentSourceType sourceType, Guid id, Action<PrinterConfiguration, Exception> callback)
        {
            string queueName = id.ToString();
            Exception error = null;
            PrinterConfiguration requestedConfig = null;
            if (queueName != "00000000-0000-0000-0000-00000000001d" && queueName != "00000000-0000-0000-0000-00000000003d")
            {
                error = new FileNotFoundException(string.Format("Configuration with id {0} was not found.", queueName));
            }
            else
            {
                requestedConfig = LoadConfiguration(queueName);
            }
            callback(requestedConfig, error);
        }

        /// <summary>
        /// The id string is also the resource name: the id ending in 001d loads
        /// xml/00000000-0000-0000-0000-00000000001d.xml.
        /// </summary>
        private PrinterConfiguration LoadConfiguration(string configName)
        {
            return DeserializeConfig<PrinterConfiguration>(configName + ".xml");
        }

        public void SavePrinterConfiguration(PrinterConfiguration config, bool overwriteExisting, Action<Exception> callback)
        {
            throw new NotImplementedException();
        }

        public void DeletePrinterConfiguration(Guid configId, Action<Exception> callback)
        {
            throw new NotImplementedException();
        }

        public void GetNewPrinterConfiguration(WAFServices.DataContracts.Common.DocumentSourceType sourceType, Action<PrinterConfiguration, Exception> callback)
        {
            throw new NotImplementedException();
        }

        public void GetProcessDef(Guid id, Action<ProcessDef, Exception> callback)
        {
            throw new NotImplementedException();
        }

        public void GetProcessDef(string name, string processType, Action<ProcessDef, Exception> callback)
        {
            throw new NotImplementedException();
        }

        public void GetRelationships(Action<GetRelationshipsCompletedEventArgs> callback, RelationshipQuery query)
        {
            throw new NotImplementedException();
        }

        public void SaveRelationships(Guid settingID, ObservableCollection<Relationship> relations, RelationSettingsType sourceType, Action<AsyncCompletedEventArgs> callback)
        {
            throw new NotImplementedException();
        }

        public void SaveRelationships(Guid settingID, ObservableCollection<Relationship> relations, RelationSettingsType sourceType, Action<AsyncCompletedEventArgs> callback, Guid userID)
        {
            throw new NotImplementedException();
        }
    }
}
