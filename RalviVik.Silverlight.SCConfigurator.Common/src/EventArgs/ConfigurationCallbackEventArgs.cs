namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using RalviVik.WAFServices.DataContracts.SmartConnect;

    /// <summary>
    /// Payload of ConfigurationCallback: the exchange the desktop returned for an executed configuration.
    /// </summary>
    public class ConfigurationCallbackEventArgs
    {
        public ExecutionResultType Result { get; set; }
    }
}
