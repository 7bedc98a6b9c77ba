/*
 * Two connection states, where disconnected is zero and connected is one.
 */
namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public enum ConnectionStatus
    {
        Disconected = 0,

        Connected = 1,
    }
}
