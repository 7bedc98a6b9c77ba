/*
 * Adds edit, delete and properties commands to a SmartConnect header so that a displayed item can
 * bind its actions to them.
 */
using Microsoft.Practices.Prism.Commands;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Infrastructure
{
    public class SmartConnectHeaderExt : SmartConnectHeader
    {
        public DelegateCommand<object> EditCommand { get; set; }
        public DelegateCommand<object> DeleteCommand { get; set; }
        public DelegateCommand<object> PropertiesCommand { get; set; }
    }
}
