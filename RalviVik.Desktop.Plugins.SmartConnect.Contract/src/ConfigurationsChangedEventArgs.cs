using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    /// <summary>
    /// Either flag or both may be set; the setters are private, so the values are fixed at
    /// construction.
    /// </summary>
    public class ConfigurationsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the configuration cache has changed.
        /// </summary>
        /// <value><c>true</c> if configuration cache has changed; otherwise, <c>false</c>.</value>
        public Boolean ConfigurationCacheChanged { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the recently used configuration has changed.
        /// </summary>
        /// <value><c>true</c> if recently used configuration has changed; otherwise, <c>false</c>.</value>
        public Boolean RecentlyUsedConfigurationsChanged { get; private set; }

        public ConfigurationsChangedEventArgs(Boolean cache, Boolean recently)
        {
            ConfigurationCacheChanged = cache;
            RecentlyUsedConfigurationsChanged = recently;
        }
    }
}
