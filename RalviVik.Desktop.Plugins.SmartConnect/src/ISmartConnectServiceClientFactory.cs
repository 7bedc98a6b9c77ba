/*
 * Factory that creates a client for the ISmartConnectService.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    public interface ISmartConnectServiceClientFactory
    {
        ISmartConnectService Create();
    }
}
