/*
 * Memberless data contract, so its type alone is the information conveyed.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class InternalSettingsServiceFault
    {
    }
}
