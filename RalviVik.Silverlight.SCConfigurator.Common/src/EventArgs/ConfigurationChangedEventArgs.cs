/*
 * Carries the SmartConnectConfiguration that a configuration-change event refers to.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    public class ConfigurationChangedEventArgs
    {
        public SmartConnectConfiguration Configuration { get; set; }
    }
}
