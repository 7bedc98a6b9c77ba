/*
 * Empty data contracts serving as fault detail types: they carry no data, so the type of the fault
 * alone tells the client which failure occurred.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class InternalSettingsServiceFault
    {

    }

    [DataContract]
    public class LocalizedSmartConnectError
    {
        
    }

    [DataContract]
    public class UnknownInternalFault
    {
    }

    [DataContract]
    public class CredentialsInvalid
    {
    }

    [DataContract]
    public class SettingsServiceNotAvailable
    {
    }

    [DataContract]
    public class ConfigurationsNotYetLoadedFault
    {
    }
}
