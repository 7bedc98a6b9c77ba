/*
 * Has no data members, so nothing but its type is serialized.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class LocalizedSmartConnectError
    {
    }
}
