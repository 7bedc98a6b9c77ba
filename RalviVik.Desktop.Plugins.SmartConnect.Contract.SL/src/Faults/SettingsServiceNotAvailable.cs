/*
 * Data contract with no members; receivers can distinguish it only by type.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class SettingsServiceNotAvailable
    {
    }
}
