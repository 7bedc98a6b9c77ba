/*
 * Carries the kind of save, the SmartConnect type and an arbitrary tag to handlers after a save.
 */
using RalviVik.Silverlight.SCConfigurator.Model;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Managers
{
    public class AfterSaveEventArgs
    {
        public SaveType SaveType { get; set; }

        public SmartConnectType SCType { get; set; }

        public object Tag { get; set; }
    }
}
