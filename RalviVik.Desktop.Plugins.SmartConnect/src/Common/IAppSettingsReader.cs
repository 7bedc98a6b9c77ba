namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    /// <summary>
    /// Reads settings from the config file
    /// </summary>
    interface IAppSettingsReader
    {
        /// <summary>
        /// Returns the value stored under the given key.
        /// </summary>
        string ReadValueForKey(string key);
    }
}
