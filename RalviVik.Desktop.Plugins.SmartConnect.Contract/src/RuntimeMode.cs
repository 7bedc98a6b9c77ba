/*
 * Serializable two-value runtime mode; Normal is value zero and so the default.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public enum RuntimeMode
    {
        [EnumMember]
        Normal,

        [EnumMember]
        Diagnostic
    }
}
