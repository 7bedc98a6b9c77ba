/*
 * Empty serializable contract whose type is its entire content when sent.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class UnknownInternalFault
    {
    }
}
