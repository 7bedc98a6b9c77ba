/*
 * Carries a save state to handlers of a state change, together with the affected SmartConnect
 * configuration, its SmartConnect type and an arbitrary tag.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.SettingsService;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Managers
{
    public class StateChangedEventArgs
    {
        public SaveState State { get; set; }

        public SmartConnectConfiguration Configuration { get; set; }

        public SmartConnectType scType { get; set; }

        public object Tag { get; set; }
    }
}
