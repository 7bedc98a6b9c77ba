/*
 * Holds a SmartConnectConfiguration together with a FullyLoaded flag. The constructor sets both,
 * and either can be replaced later through its property, which reads and writes the backing field
 * directly with no checks.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    public class ConfigurationAndFlag
    {
        private SmartConnectConfiguration scConfiguration;

        private bool fullyLoaded;

        public SmartConnectConfiguration Config
        {
            get { return this.scConfiguration; }
            set { this.scConfiguration = value; }
        }

        public bool FullyLoaded
        {
            get { return this.fullyLoaded; }
            set { this.fullyLoaded = value; }
        }

        public ConfigurationAndFlag(SmartConnectConfiguration config, bool fullyLoaded)
        {
            this.scConfiguration = config;
            this.fullyLoaded = fullyLoaded;
        }
    }
}
