/*
 * Exposes the configuration cache and the connection manager together as one disposable unit.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public interface IConfigurationsCachingManager : System.IDisposable
    {
        IConfigurationCache ConfigurationCache { get; }

        IConnectionManager ConnectionManager { get; }
    }
}
