using System;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.ServiceEventArgs
{
    /// <summary>
    /// User state of a load (or lock before a load) of a configuration: which one, whether its
    /// relations are loaded too and what follows the load.
    /// </summary>
    public class LoadConfigEventArgs
    {
        public Guid ConfigID { get; set; }

        public AfterLoadOperation AfterLoad { get; set; }

        public bool LoadRelations { get; set; }

        public ClientServiceSession Session { get; set; }

        public SmartConnectHeader Header { get; set; }
    }

    /// <summary>
    /// User state of a save of a configuration and what follows the save.
    /// </summary>
    public class SaveConfigEventArgs
    {
        public SmartConnectConfiguration Configuration { get; set; }

        public AfterSaveOperation AfterSave { get; set; }
    }
}
