/*
 * Contract for a cache of SmartConnect configurations and their headers. It lists hotkeys with
 * their headers, looks up configurations by Guid, reloads its source and flushes, and raises
 * ConfigurationChanged through OnConfigurationChanged.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    /// <summary>
    /// Handler for ConfigurationChanged, which carries only the sender and no event data.
    /// </summary>
    public delegate void ChangedEventHandler(object sender);

    public interface IConfigurationCache
    {
        event ChangedEventHandler ConfigurationChanged;

        void OnConfigurationChanged();

        IEnumerable<KeyValuePair<HotKey, SmartConnectHeader>> GetHotkeys();

        IEnumerable<SmartConnectHeader> GetAllHeaders();

        IEnumerable<SmartConnectConfiguration> GetAllConfigurations();

        SmartConnectConfiguration GetConfigurationByID(Guid id);

        bool CheckIsConfigurationInTheCache(Guid configGuid);

        void ReloadConfigurationsSource();

        void Flush();
    }
}
