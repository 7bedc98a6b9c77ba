/*
 * Serializable choice of method passed to ExtractViaClipboard in the debug contract.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public enum TechMethod
    {
        [EnumMember]
        Internal,

        [EnumMember]
        InternalEx,

        [EnumMember]
        External
    }
}
