/*
 * Keeps an in-memory dictionary of SmartConnect configurations keyed by Guid, filled from the
 * settings service through the connection manager's client and session. ReloadConfigurationsSource
 * polls the service's last-change timestamp. When that differs from the stored one, it replaces
 * the dictionary with header-only entries marked not fully loaded. GetConfigurationByID later
 * fetches a full configuration on demand and marks its entry loaded. A ReaderWriterLockSlim guards
 * the dictionary, and subscribers learn of reloads and flushes through ConfigurationChanged and a
 * property-change notification for SmartConnectConfigurations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalviVik.WAFServices;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.Relations;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Common.Implementations;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Desktop.Plugins.SmartConnect;
using RalviVik.Desktop.Plugins.SmartConnect.Utils;
using RalviVik.Desktop.Plugins.SmartConnect.Communication;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    public class ConfigurationCache : PropertyChangedImpl, IConfigurationCache
    {
        /// <summary>
        /// Created unsignaled and only handed out through FinishServerChangesThreadEvent; nothing
        /// in this class sets or resets it.
        /// </summary>
        private readonly ManualResetEvent finishServerChangesThread = new ManualResetEvent(false);
        private readonly IConnectionManager connectionManager;
        private Dictionary<Guid, ConfigurationAndFlag> smartConnectConfigurations = new Dictionary<Guid, ConfigurationAndFlag>();
        private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        /// <summary>
        /// Holds the last SmartConnect change timestamp seen from the settings service. It is set
        /// to the current time at construction and on Flush, so it normally no longer matches the
        /// server value and the next poll reloads the headers.
        /// </summary>
        private DateTime lastConfigurationChange = new DateTime();

        private static Logging.ILogger logger = Logging.Logger.GetLogger(typeof(ConfigurationCache));

        public ConfigurationCache(IConnectionManager connectionManage)
        {
            lastConfigurationChange = DateTime.Now;
            connectionManager = connectionManage;
        }


        public event ChangedEventHandler ConfigurationChanged;

        public void OnConfigurationChanged()
        {
            if (ConfigurationChanged != null) {
                ConfigurationChanged(this);
            }
        }


        /// <summary>
        /// Without a settings session, or when the change query fails, this throws
        /// EntryPointNotFoundException before any event is raised. Once a timestamp result is in
        /// hand, failures are logged, stored in LastLoginException and turned into an empty cache,
        /// and both notifications fire whatever the outcome.
        /// </summary>
        public void ReloadConfigurationsSource()
        {
            if (connectionManager.SettingServiceSession == null) {
                logger.Warning("No active session to setting service.");
                throw new EntryPointNotFoundException();
            }

            Dictionary<RensaRex, DateTime> values = null;

            try {
                logger.Verbose("Check for changes on setting service");
                values = connectionManager.SettingsServiceClient.GetLastChangedItems(connectionManager.SettingServiceSession, RensaRex.SmartConnect);
            } catch (Exception e) {
                logger.Error("Getting last changed items failed.", e);
                connectionManager.LastLoginException = e;
                throw new EntryPointNotFoundException();
            }
            try {
 
                // First throws when the result holds no SmartConnect entry, and a null result
                // fails inside Where; either lands in the catch below and empties the cache.
                DateTime lastChanged = values.Where(item => item.Key == RensaRex.SmartConnect).Select(item => item.Value).First();
                if (lastConfigurationChange != lastChanged) {
                    logger.Debug("Changes on setting service related with configurations");
                    ReloadConfigurationHeaders();
                    // The stored timestamp changes only after a successful reload, so a failed
                    // reload leaves it as it was and the next poll tries again.
                    lastConfigurationChange = lastChanged;
                } else {
                    logger.Verbose("No changes on setting service");
                }
                connectionManager.LastLoginException = null;
            } catch (Exception e) {
                logger.Error("Reloading configuration headers failed.", e);
                connectionManager.LastLoginException = e;
                SmartConnectConfigurations = new Dictionary<Guid, ConfigurationAndFlag>();
            } finally {
                OnConfigurationChanged();
                OnPropertyChanged("SmartConnectConfigurations");
            }
        }

        public ManualResetEvent FinishServerChangesThreadEvent { get { return finishServerChangesThread; } }

        /// <summary>
        /// The setter swaps the whole dictionary under the write lock and does nothing when the
        /// same instance is assigned; the getter takes no lock and returns the live dictionary.
        /// </summary>
        public Dictionary<Guid, ConfigurationAndFlag> SmartConnectConfigurations {
            get { return smartConnectConfigurations; }
            set {
                if (smartConnectConfigurations != value) {
                    rwl.EnterWriteLock();
                    try {
                        smartConnectConfigurations = value;

                    } finally {
                        rwl.ExitWriteLock();
                    }
                }
            }
        }

        /// <summary>
        /// Empties the current dictionary in place and resets the timestamp, then notifies
        /// subscribers after the lock is released.
        /// </summary>
        public void Flush()
        {
            rwl.EnterWriteLock();
            try {
                smartConnectConfigurations.Clear();
                this.lastConfigurationChange = DateTime.Now;
            } finally {
                rwl.ExitWriteLock();
            }
            OnConfigurationChanged();
            OnPropertyChanged("SmartConnectConfigurations");
        }

        public IEnumerable<SmartConnectHeader> GetAllHeaders()
        {
            rwl.EnterReadLock();
            try {
                // The headers are copied into a list while the read lock is held.
                return SmartConnectConfigurations.Values.Select(item => item.Config.Header).ToList();
            } finally {
                rwl.ExitReadLock();
            }
        }

        public bool CheckIsConfigurationInTheCache(Guid configGuid)
        {
            rwl.EnterReadLock();
            try {
                return SmartConnectConfigurations.ContainsKey(configGuid);
            } finally {
                rwl.ExitReadLock();
            }
        }

        public IEnumerable<SmartConnectConfiguration> GetAllConfigurations()
        {
            rwl.EnterReadLock();
            try {
                return SmartConnectConfigurations.Values.Select(item => item.Config).ToList();
            } finally {
                rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Works on the list copy from GetAllHeaders, so no lock is held while HotKey objects are
        /// built. A header whose HotKey construction throws is logged and left out, and the rest
        /// are still returned.
        /// </summary>
        public IEnumerable<KeyValuePair<HotKey, SmartConnectHeader>> GetHotkeys()
        {
            List<KeyValuePair<HotKey, SmartConnectHeader>> result = new List<KeyValuePair<HotKey, SmartConnectHeader>>();
            IEnumerable<SmartConnectHeader> zonalSmartConnectHeader = GetAllHeaders().Where(config => config.Hotkey != null);

            foreach (SmartConnectHeader header in zonalSmartConnectHeader) {
                try {
                    HotKey hotkey = new HotKey(header.Hotkey.Modifiers, header.Hotkey.Key);
                    result.Add(new KeyValuePair<HotKey, SmartConnectHeader>(hotkey, header));
                } catch (Exception e) {
                    logger.Error("Extracting hotkeys from configurations failed.", e);
                }
            }

            return result;
        }

        public SmartConnectConfiguration GetConfigurationByID(Guid id)
        {
            // The upgradeable read lock lets this thread read, call the service, then take the
            // write lock. Only one thread holds it at a time, so two callers cannot both miss the
            // same Guid and race on Add.
            rwl.EnterUpgradeableReadLock();
            try {
                ConfigurationAndFlag config;
                if (SmartConnectConfigurations.TryGetValue(id, out config)) {
                    // Entries made by ReloadConfigurationHeaders start with FullyLoaded false. The
                    // first request fetches the full configuration and stores it with the flag
                    // set, and later calls return the stored configuration.
                    if (!config.FullyLoaded) {
                        var freshConfig = LoadFullConfiguration(id);
                        if (freshConfig == null) {
                            throw SmartConnectException.CreateTranslated("CannotFindSpecifiedConfiguration");
                        }
                        rwl.EnterWriteLock();
                        try {
                            config.Config = freshConfig;
                            config.FullyLoaded = true;
                        } finally {
                            rwl.ExitWriteLock();
                        }
                        return freshConfig;
                    } else {
                        return config.Config;
                    }
                }
                
                // A Guid absent from the cache is loaded directly and added as fully loaded; a
                // null result throws the translated CannotFindSpecifiedConfiguration exception and
                // caches nothing.
                SmartConnectConfiguration result = this.LoadFullConfiguration(id);
                if (result == null) {
                    throw SmartConnectException.CreateTranslated("CannotFindSpecifiedConfiguration");
                }
                
                rwl.EnterWriteLock();
                try {
                    // The entry is keyed by the returned header's Guid, and Add throws if that key
                    // is already present.
                    SmartConnectConfigurations.Add(result.Header.Guid, new ConfigurationAndFlag(result, true));
                } finally {
                    rwl.ExitWriteLock();
                }
                
                return result;
            } finally {
                rwl.ExitUpgradeableReadLock();
            }
        }

        private SmartConnectConfiguration LoadFullConfiguration(Guid id)
        {
            SettingsServiceClient settingClient = connectionManager.SettingsServiceClient;
            ClientServiceSession settingSession = connectionManager.SettingServiceSession;

            var query = new SmartConnectQuery() { Guid = id };
            // Returns null when the query yields no configuration, which callers turn into
            // CannotFindSpecifiedConfiguration.
            SmartConnectConfiguration result = settingClient.GetSmartConnects(settingSession, query).FirstOrDefault();
            return result;
        }

        private void ReloadConfigurationHeaders()
        {
            logger.Debug("Start reloading...");

            try {
                SettingsServiceClient settingClient = connectionManager.SettingsServiceClient;
                ClientServiceSession settingSession = connectionManager.SettingServiceSession;

                SmartConnectQuery query = new SmartConnectQuery() { Right = RelationRight.GroupRight, Active = true };
                // The query asks for Right = GroupRight and Active = true, and headers with no
                // window-title match expression or failing IsValid are then dropped.
                IEnumerable<SmartConnectHeader> smartConnectHeaders = settingClient.GetSmartConnectHeaders(settingSession, query).Where(header => 
                    !String.IsNullOrEmpty(header.SourceWindow.WindowTitleMatchExpression) && header.IsValid);

                // Each entry starts as a configuration holding only its header, with FullyLoaded
                // false. A duplicate Guid makes ToDictionary throw, which the catch below turns
                // into an empty cache.
                SmartConnectConfigurations = smartConnectHeaders.ToDictionary(header => header.Guid, header => new ConfigurationAndFlag(
                    new SmartConnectConfiguration { Header = header }, false));
                logger.Debug("Number of configurations in the cache is {0}.", SmartConnectConfigurations.Count);
            } catch (Exception e) {
                // The cache is emptied and the exception rethrown, so ReloadConfigurationsSource
                // records it in LastLoginException and still raises its notifications.
                SmartConnectConfigurations = new Dictionary<Guid, ConfigurationAndFlag>();
                logger.Error("Reloading configuration headers failed.", e);
                throw;
            }
        }
    }


}
