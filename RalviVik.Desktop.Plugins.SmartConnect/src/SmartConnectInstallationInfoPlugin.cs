/*
 * Carries SmartConnect installation info, naming SmartConnectService as its service, only through
 * its attribute; the class has no members.
 */
using RalviVik.Desktop.Plugins.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    [InstallationInfoPlugin(Id = "SmartConnect", ServiceName = "SmartConnectService")]
    public class SmartConnectInstallationInfoPlugin : IInstallationInfoPlugin
    {
    }
}
