/*
 * Wraps a SmartConnectConfiguration so it can be passed as one argument object; the configuration
 * is set only in the constructor and is read-only from outside.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public class CleanUpConfigArgs
    {
        public SmartConnectConfiguration Configuration { get; private set; }

        public CleanUpConfigArgs(SmartConnectConfiguration cfg)
        {
            Configuration = cfg;
        }
    }
}
